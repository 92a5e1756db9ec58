/*
 * Ends the player's life through the DieMenu on PlayerDead.
 */
using UnityEngine;

[System.Serializable]
public class PlayerRespawn : MonoBehaviour {

	public GameObject PlayerDead;
	public Transform spawnPoint;
	
	public virtual void OnTriggerEnter(Collider other)
	{
		// Sets the dead flag before calling Die.
		if (other.tag == "Player")
		{
			((DieMenu)PlayerDead.GetComponent(typeof(DieMenu))).dead = true;
			((DieMenu)PlayerDead.GetComponent(typeof(DieMenu))).Die();
		}
	}
}
