/*
 * Player entering this trigger sets stomp on the root's Bounce component.
 */
using UnityEngine;

public class StompBounce : MonoBehaviour {

	void OnTriggerEnter(Collider other) {
		if(other.tag == "Player"){
			transform.root.gameObject.GetComponent<Bounce>().stomp = true;
		}
	}
}
