/*
 * Handles a bullet's collision according to the tag of what it hit, and removes the bullet on any
 * contact. Enemies and both kinds of block also lose their parent object and add points to the
 * PointsAndStars component on the object tagged Player. Blocks break into four flying pieces, and
 * Block2 also adds one to the Coins counter j, which Coins.Update turns into lives.
 */
using UnityEngine;
public class BulletHit : MonoBehaviour {
public Transform BrickPiece;
public Transform BrickPiece2;
public AudioClip VoiceClip;
public virtual void OnCollisionEnter ( Collision hit  ){
	// Looked up by tag on each collision; every score update below reads and writes through it.
	GameObject Player = GameObject.FindGameObjectWithTag ("Player");
	// Destroy is deferred to the end of the frame, so the tag checks below still run after this
	// call.
	if (hit.gameObject)
	{
		Destroy(gameObject);
	}
	if (hit.gameObject.tag == "Enemy")
	{
		// Removes the parent of the hit collider, so enemy colliders must sit under a parent
		// object that owns the whole enemy.
		Destroy(hit.transform.parent.gameObject);
		Destroy(gameObject);
		HitEnemySound();
	  	Player.GetComponent<PointsAndStars>().Points = Player.GetComponent<PointsAndStars>().Points + 150;
  	}
	if (hit.gameObject.tag == "Block")
	{
		// Each piece sits 0.2 units off the bullet on one diagonal and 30 units lower on z, e.g. a
		// bullet at (10, 5, 0) gives pieces at (10.2, 5.2, -30), (9.8, 4.8, -30), (9.8, 5.2, -30)
		// and (10.2, 4.8, -30).
		Transform brick1 = (Transform)Instantiate(BrickPiece,new Vector3 (gameObject.transform.position.x + 0.2f, gameObject.transform.position.y + 0.2f, gameObject.transform.position.z - 30),Quaternion.identity);
		Transform brick2 = (Transform)Instantiate(BrickPiece,new Vector3 (gameObject.transform.position.x - 0.2f, gameObject.transform.position.y - 0.2f, gameObject.transform.position.z - 30),Quaternion.identity);  
		Transform brick3 = (Transform)Instantiate(BrickPiece,new Vector3 (gameObject.transform.position.x - 0.2f, gameObject.transform.position.y + 0.2f, gameObject.transform.position.z - 30),Quaternion.identity);
		Transform brick4 = (Transform)Instantiate(BrickPiece,new Vector3 (gameObject.transform.position.x + 0.2f, gameObject.transform.position.y - 0.2f, gameObject.transform.position.z - 30),Quaternion.identity);
		brick1.rigidbody.AddForce ((transform.up) * 650);
        brick2.rigidbody.AddForce ((transform.up) * 650);
		brick3.rigidbody.AddForce ((transform.up) * 650);
      	  brick4.rigidbody.AddForce ((transform.up) * 650);
		// Both forces land in the same physics step, so each piece gets a net push of 650 - 300 =
		// 350 along the bullet's up axis.
		brick1.rigidbody.AddForce ((transform.up) * -300);
        brick2.rigidbody.AddForce ((transform.up) * -300);
		brick3.rigidbody.AddForce ((transform.up) * -300);
      	brick4.rigidbody.AddForce ((transform.up) * -300);
      
      Destroy(hit.transform.parent.gameObject);
	  Destroy(gameObject);
	  // A plain block is worth 75 points, half of an enemy's 150.
	  Player.GetComponent<PointsAndStars>().Points = Player.GetComponent<PointsAndStars>().Points + 75;
	}
	
	if (hit.gameObject.tag == "Block2")
	{
		// The same burst as a plain block, but built from the second piece prefab.
		Transform brick5 = (Transform)Instantiate(BrickPiece2,new Vector3 (gameObject.transform.position.x + 0.2f, gameObject.transform.position.y + 0.2f, gameObject.transform.position.z - 30),Quaternion.identity);
		Transform brick6 = (Transform)Instantiate(BrickPiece2,new Vector3 (gameObject.transform.position.x - 0.2f, gameObject.transform.position.y - 0.2f, gameObject.transform.position.z - 30),Quaternion.identity);  
		Transform brick7 = (Transform)Instantiate(BrickPiece2,new Vector3 (gameObject.transform.position.x - 0.2f, gameObject.transform.position.y + 0.2f, gameObject.transform.position.z - 30),Quaternion.identity);
		Transform brick8 = (Transform)Instantiate(BrickPiece2,new Vector3 (gameObject.transform.position.x + 0.2f, gameObject.transform.position.y - 0.2f, gameObject.transform.position.z - 30),Quaternion.identity);
		brick5.rigidbody.AddForce ((transform.up) * 650);
        brick6.rigidbody.AddForce ((transform.up) * 650);
		brick7.rigidbody.AddForce ((transform.up) * 650);
      	  brick8.rigidbody.AddForce ((transform.up) * 650);
		brick5.rigidbody.AddForce ((transform.up) * -300);
        brick6.rigidbody.AddForce ((transform.up) * -300);
		brick7.rigidbody.AddForce ((transform.up) * -300);
      	brick8.rigidbody.AddForce ((transform.up) * -300);
      
      Destroy(hit.transform.parent.gameObject);
	  Destroy(gameObject);
	  Player.GetComponent<PointsAndStars>().Points = Player.GetComponent<PointsAndStars>().Points + 300;
	  // Each Block2 adds one coin; Coins.Update grants a life whenever the count gets 249 past its
	  // last threshold.
	  Player.GetComponent<Coins>().j = Player.GetComponent<Coins>().j + 1;
	}
}
/// <summary>
/// PlayClipAtPoint plays the clip as a one-shot at the bullet's position, so the sound keeps
/// playing after the bullet is destroyed.
/// </summary>
public virtual void  HitEnemySound (){
	AudioSource.PlayClipAtPoint(VoiceClip, transform.position);
}
}
