/*
 * Handles an enemy that can be stomped or can hurt the player. Another script sets stomp; the next
 * Update then plays the sound, flattens and stops the enemy, awards 150 points and starts it
 * sinking. Touching the player uses up a shield, or triggers DieMenu death when no shields remain.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {
	/// <summary>
	/// Once true, it stays true. The enemy sinks 0.05 units per frame until its y is below -15,
	/// then it is destroyed.
	/// </summary>
	private bool	fall=false;
	public AudioClip VoiceClip;
	public GameObject	Player;
	public GameObject	PlayerDead;
	public Transform	spawnPoint;
	public bool 		stomp=false;

	public void Update () {
		// Handled in a single frame because stomp is cleared at the end of this block.
		if(stomp==true) {
			HitSound ();
			transform.position=new Vector3(transform.position.x, transform.position.y, 4);
		transform.localScale=new Vector3(transform.localScale.x, transform.localScale.y/2, transform.localScale.z);
		fall=true;
			// Setting the PlatformMover step to 0 stops the enemy's patrol movement.
			GetComponent<PlatformMover>().step=0;
			Player.GetComponent<PointsAndStars>().Points=Player.GetComponent<PointsAndStars>().Points+150;
			stomp=false;
		}
		
		if(fall==true){
			transform.position=new Vector3(transform.position.x, transform.position.y-0.05f, transform.position.z);
		}
		
		if(transform.position.y<-15) Destroy(gameObject);
	}
	public void OnTriggerEnter(Collider other) {
		// A stomped enemy, pending or sinking, no longer hurts the player.
		if(stomp==false && fall==false){
		if(other.gameObject.tag=="Player"){
			// Example: with Shields at 0, the hit lowers it to -1, so the check below triggers
			// death in the same contact. Starting at -1 skips straight to death.
			if(Player.GetComponent<Lives>().Shields>=0){
				Handheld.Vibrate();
			Player.GetComponent<Lives>().Shields=Player.GetComponent<Lives>().Shields-1;
			PlayerPrefs.SetInt("Shields", Player.GetComponent<Lives>().Shields);
			// The Knipper coroutine runs only if the hit left at least 0 shields.
			if(Player.GetComponent<Lives>().Shields>=0) StartCoroutine(Player.GetComponent<Lives>().Knipper());
			}
			if(Player.GetComponent<Lives>().Shields<0){
				PlayerDead.GetComponent<DieMenu>().dead=true;
				PlayerDead.GetComponent<DieMenu>().Die();

			}
		}
		}
	}
	public void HitSound(){
		AudioSource.PlayClipAtPoint(VoiceClip, transform.position);
	}
}
