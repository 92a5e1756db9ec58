/*
 * While the Player-tagged collider is inside this trigger, followuit on camera2's SmoothFollow2 is
 * true; leaving the trigger sets it back to false.
 */
using UnityEngine;
public class CameraStop : MonoBehaviour {
public Transform speler;
public Transform camera2;
public virtual void OnTriggerEnter ( Collider speler  ){
		
		if(speler.gameObject.tag == "Player")
			camera2.GetComponent<SmoothFollow2>().followuit = true;
	}
public virtual void OnTriggerExit ( Collider speler   ){
		if(speler.gameObject.tag == "Player")
			camera2.GetComponent<SmoothFollow2>().followuit = false;
	}
}
