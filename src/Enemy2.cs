/*
 * Drives a stomp-and-stun cycle for an enemy. Other code sets stomp, and Update then plays a
 * sound, bounces the player upward, adds 150 points and counts the hit. The first hit stops the
 * PlatformMover and swaps the texture. A second hit makes the enemy sink until it is destroyed
 * below y -15. About five seconds after the first hit, movement resumes and the count resets,
 * while touching the player costs a shield or opens the death menu.
 */
using UnityEngine;
[System.Serializable]
public class Enemy2 : MonoBehaviour
{
	private bool fall;
	public AudioClip VoiceClip;
	public GameObject Player;
	public GameObject PlayerDead;
	public Transform spawnPoint;
	public bool stomp;
	public int counter;
	public float stompTime;
	public virtual void Update()
	{
		if (stomp)
		{
			counter++;
			HitSound();
			((SidescrollControl)Player.GetComponent(typeof(SidescrollControl))).velocity.y = 30;
			((PointsAndStars)Player.GetComponent(typeof(PointsAndStars))).Points = ((PointsAndStars)Player.GetComponent(typeof(PointsAndStars))).Points + 150;
			// Only the first hit records stompTime, so the recovery window below is timed from it.
			if (counter == 1)
			{
				stompTime = Time.time;
				((PlatformMover)gameObject.GetComponent(typeof(PlatformMover))).step = 0;
			}
			stomp = false;
		}
		if (counter == 1)
		{
			gameObject.renderer.material.mainTexture = (Texture)Resources.Load("Armadillo");
		}
		if (counter == 2)
		{
			fall = true;
			Vector3 position = transform.position;
			position.z = 4;
			transform.position = position;
			Vector3 scale = transform.localScale;
			scale.y = transform.localScale.y / 2;
			transform.localScale = scale;
		}
		// For a first hit at t=10, this restores speed 0.03 and resets counter on every frame
		// between 15 and 16; while stompTime is still 0, it also runs between seconds 5 and 6 of
		// play.
		if (Time.time - stompTime > 5 && Time.time - stompTime < 6)
		{
			((PlatformMover)gameObject.GetComponent(typeof(PlatformMover))).step = 0.03f;
			gameObject.renderer.material.mainTexture = (Texture)Resources.Load("Armadillo2");
			counter = 0;
		}
		if (fall)
		{
			Vector3 position = transform.position;
			position.y = transform.position.y - 0.05f;
			transform.position = position;
		}
		if (transform.position.y < -15)
		{
			Object.Destroy(gameObject);
		}
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		// A stunned enemy (counter 1), a pending stomp or a sinking enemy does not hurt the player.
		if (!stomp && !fall && other.gameObject.tag == "Player" && counter != 1)
		{
			// A shield count of 0 still absorbs the hit: it drops to -1, and the check below then
			// opens the death menu.
			if (((Lives)Player.GetComponent(typeof(Lives))).Shields >= 0)
			{
				Handheld.Vibrate();
				((Lives)Player.GetComponent(typeof(Lives))).Shields = ((Lives)Player.GetComponent(typeof(Lives))).Shields - 1;
				PlayerPrefs.SetInt("Shields", ((Lives)Player.GetComponent(typeof(Lives))).Shields);
				if (((Lives)Player.GetComponent(typeof(Lives))).Shields >= 0)
				{
					StartCoroutine(((Lives)Player.GetComponent(typeof(Lives))).Knipper());
				}
			}
			if (((Lives)Player.GetComponent(typeof(Lives))).Shields < 0)
			{
				((DieMenu)PlayerDead.GetComponent(typeof(DieMenu))).dead = true;
				((DieMenu)PlayerDead.GetComponent(typeof(DieMenu))).Die();
			}
		}
	}
	public virtual void HitSound()
	{
		AudioSource.PlayClipAtPoint(VoiceClip, transform.position);
	}
}
