using UnityEngine;

public class DoorBoss : MonoBehaviour {
	public Transform spawnPoint;

	public void OnTriggerEnter(Collider other) {
		if(other.tag=="Player"){
			// Destroy takes effect at the end of the frame, so the move still applies for this
			// frame.
			gameObject.transform.position=spawnPoint.transform.position;
			GameObject.Destroy(gameObject);
		}
	}
}
