/*
 * Player entering this trigger sets stomp on the root's Enemy2 component.
 */
using UnityEngine;

public class Stomp2 : MonoBehaviour {

	void OnTriggerEnter(Collider other) {
		if(other.tag == "Player"){
			transform.root.gameObject.GetComponent<Enemy2>().stomp = true;
		}
	}
}
