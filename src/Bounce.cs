/*
 * When a stomp flag set from outside this class turns true, the player's vertical velocity becomes
 * 55, a clip plays and the pad switches to its pressed texture.
 */
using UnityEngine;
public class Bounce : MonoBehaviour {
private bool fall;
public AudioClip VoiceClip;
public GameObject Player;
public GameObject PlayerChild;
public GameObject PlayerDead;
public Transform spawnPoint;
public bool stomp = false;
public int counter = 0;
public float stompTime;
public virtual void Update () { 
	if (stomp == true)
	{
		counter ++;
		HitSound();
		Player.GetComponent<SidescrollControl>().velocity.y = 55;
		if (counter == 1) {stompTime= Time.time;}
		stomp = false;
	}
	if (counter == 1){ gameObject.renderer.material.mainTexture = (Texture)Resources.Load("Bounche1druk");}
	// The normal texture returns once 0.1 s has passed since the first stomp; counter back at 0
	// lets the next stomp record a new stompTime.
	if (Time.time-stompTime>0.1f && Time.time-stompTime<0.5f)
	{
		gameObject.renderer.material.mainTexture = (Texture)Resources.Load("Bounche1");
		counter = 0;
	}
	
}

public virtual void  HitSound (){
	AudioSource.PlayClipAtPoint(VoiceClip, transform.position);
}
}
