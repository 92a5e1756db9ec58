using UnityEngine;

public class DoorBoss : MonoBehaviour {
	public Transform spawnPoint;

	public void OnTriggerEnter(Collider other) {
		if(other.tag=="Player"){
			// The entering player is moved to the spawn point, then the door is removed.
			other.transform.position=spawnPoint.transform.position;
			GameObject.Destroy(gameObject);
		}
	}
}
