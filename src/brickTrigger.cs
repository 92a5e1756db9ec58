/*
 * Reacts to a collider entering this block's trigger according to a numeric block type. Types 1
 * and 2 burst the block into four physics pieces. Each paying case destroys the block, adds points
 * to the entering object's PointsAndStars and, depending on type, raises its coin, bullet or
 * shield count. The sound helpers play the matching clip at the block's position.
 */
using UnityEngine;

public class brickTrigger : MonoBehaviour {

	/// <summary>
	/// Inside OnTriggerEnter the parameter of the same name hides this field, so rewards there go
	/// to the entering collider's object.
	/// </summary>
	public Transform speler;
	public Transform BrickPiece;
	/// <summary>
	/// Compared against the exact values 1 to 5; any other value makes a trigger entry do nothing.
	/// </summary>
	public float bloksoort;
	public AudioClip VoiceClip;
	public AudioClip VoiceClip2;
	public AudioClip VoiceClip3;
	public AudioClip VoiceClip4;

	void OnTriggerEnter(Collider speler)
	{
		// Found by tag, separately from the entering collider; only types 1 and 2 use it, to set
		// blokhit.
		GameObject player = GameObject.FindGameObjectWithTag("Player");

		
		if (bloksoort == 1){
		player.GetComponent<SidescrollControl>().blokhit = true;
		// Four pieces go to the block's corners, 0.2 off in x and y and 30 lower in z; a block at
		// (5, 2, 40) gives (5.2, 2.2, 10) here.
		Transform brick1 = (Transform)Instantiate(BrickPiece, new Vector3(gameObject.transform.position.x+0.2f,gameObject.transform.position.y+0.2f,gameObject.transform.position.z - 30), Quaternion.identity);
		Transform brick2 = (Transform)Instantiate(BrickPiece, new Vector3(gameObject.transform.position.x-0.2f,gameObject.transform.position.y-0.2f,gameObject.transform.position.z - 30), Quaternion.identity);
		Transform brick3 = (Transform)Instantiate(BrickPiece, new Vector3(gameObject.transform.position.x-0.2f,gameObject.transform.position.y+0.2f,gameObject.transform.position.z - 30), Quaternion.identity);
		Transform brick4 = (Transform)Instantiate(BrickPiece, new Vector3(gameObject.transform.position.x+0.2f,gameObject.transform.position.y-0.2f,gameObject.transform.position.z - 30), Quaternion.identity);	
		
		// Both forces are added in the same step, so each piece ends up with a net 350 along the
		// block's up direction.
		brick1.rigidbody.AddForce(transform.up *650);
		brick2.rigidbody.AddForce(transform.up *650);
		brick3.rigidbody.AddForce(transform.up *650);
		brick4.rigidbody.AddForce(transform.up *650);
		
		brick1.rigidbody.AddForce(transform.up *-300);
		brick2.rigidbody.AddForce(transform.up *-300);
		brick3.rigidbody.AddForce(transform.up *-300);
		brick4.rigidbody.AddForce(transform.up *-300);
		
		
		BrickBreak();
		
		// Destroy takes effect at the end of the frame, so the reward line below still runs.
		Destroy(transform.gameObject);	
			
			speler.GetComponent<PointsAndStars>().Points = speler.GetComponent<PointsAndStars>().Points + 75;
		}
		
		
		// Breaks exactly like type 1 but pays 300 points instead of 75, plus one coin.
		if (bloksoort == 2){
		player.GetComponent<SidescrollControl>().blokhit = true;
		Transform brick1 = (Transform)Instantiate(BrickPiece, new Vector3(gameObject.transform.position.x+0.2f,gameObject.transform.position.y+0.2f,gameObject.transform.position.z - 30), Quaternion.identity);
		Transform brick2 = (Transform)Instantiate(BrickPiece, new Vector3(gameObject.transform.position.x-0.2f,gameObject.transform.position.y-0.2f,gameObject.transform.position.z - 30), Quaternion.identity);
		Transform brick3 = (Transform)Instantiate(BrickPiece, new Vector3(gameObject.transform.position.x-0.2f,gameObject.transform.position.y+0.2f,gameObject.transform.position.z - 30), Quaternion.identity);
		Transform brick4 = (Transform)Instantiate(BrickPiece, new Vector3(gameObject.transform.position.x+0.2f,gameObject.transform.position.y-0.2f,gameObject.transform.position.z - 30), Quaternion.identity);	
		
		brick1.rigidbody.AddForce(transform.up *650);
		brick2.rigidbody.AddForce(transform.up *650);
		brick3.rigidbody.AddForce(transform.up *650);
		brick4.rigidbody.AddForce(transform.up *650);
		
		brick1.rigidbody.AddForce(transform.up *-300);
		brick2.rigidbody.AddForce(transform.up *-300);
		brick3.rigidbody.AddForce(transform.up *-300);
		brick4.rigidbody.AddForce(transform.up *-300);
		
		
		BrickBreak();
		
		Destroy(transform.gameObject);
		
			speler.GetComponent<PointsAndStars>().Points = speler.GetComponent<PointsAndStars>().Points + 300;
			speler.GetComponent<Coins>().j = speler.GetComponent<Coins>().j + 1;
			
			CoinSound();
		}
		
		// Types 3, 4 and 5 pay out only when the collider is tagged Player.
		if (bloksoort == 3){
			if(speler.tag == "Player")
			{
			Destroy(transform.gameObject);
			
			CoinSound();
			
			speler.GetComponent<PointsAndStars>().Points = speler.GetComponent<PointsAndStars>().Points + 300;
			speler.GetComponent<Coins>().j = speler.GetComponent<Coins>().j + 1;
			}
		}
		
		if (bloksoort == 4){
			if(speler.tag == "Player")
			{
			Destroy(transform.gameObject);
			
			BulletSound();
			
			speler.GetComponent<PointsAndStars>().Points = speler.GetComponent<PointsAndStars>().Points + 450;
			speler.GetComponent<Bullets>().i = speler.GetComponent<Bullets>().i + 1;
			}
		}
		if (bloksoort == 5 && speler.tag == "Player"){
				Destroy(transform.gameObject);
			
			HartSound();
			
			speler.GetComponent<PointsAndStars>().Points = speler.GetComponent<PointsAndStars>().Points + 450;
			
			// Shields cap at 3: from 2 it becomes 3 and is saved under the Shields key; at 3
			// nothing changes or is saved.
			if (speler.GetComponent<Lives>().Shields < 3)
			{
			speler.GetComponent<Lives>().Shields = speler.GetComponent<Lives>().Shields + 1;
			PlayerPrefs.SetInt("Shields", speler.GetComponent<Lives>().Shields);
			}
		}
		
	}

	/// <summary>
	/// PlayClipAtPoint uses its own temporary source, so the clip keeps playing after the block is
	/// destroyed.
	/// </summary>
	void BulletSound () {
	AudioSource.PlayClipAtPoint(VoiceClip3, transform.position);
	}

	void CoinSound () {
	AudioSource.PlayClipAtPoint(VoiceClip2, transform.position);
	}

	void BrickBreak () {
	AudioSource.PlayClipAtPoint(VoiceClip, transform.position);
	}

	void HartSound () {
	AudioSource.PlayClipAtPoint(VoiceClip4, transform.position);
	}
}
