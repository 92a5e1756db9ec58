/*
 * Makes a player entering the trigger ride along with this platform.
 */
using UnityEngine;

[System.Serializable]
public class PlatformTrigger : MonoBehaviour {

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
			other.transform.parent = gameObject.transform;
	}
	
	public virtual void OnTriggerExit(Collider other)
	{
		// Every leaving collider is unparented, not only the player.
		other.transform.parent = null;
	}
}
