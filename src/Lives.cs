/*
 * Tracks the player's lives and shields and saves them in PlayerPrefs. Start loads them, seeding
 * defaults when the "Start" flag reads 0. Update spends one life when death is set, saving points,
 * coins, bullets and their "previous" values from sibling components. When lives reach zero,
 * Update resets saved progress and sets GameOver. OnGUI draws the counters unless another menu
 * reports being open, and Knipper blinks the player's renderer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Lives : MonoBehaviour
{
	public string Level;

	private RaycastHit hit;

	public int l;

	public GameObject PlayerChild;

	public int Shields;

	public GUIStyle style;

	public float timer;

	public bool oneTime;

	public bool death;

	public bool GameOver;

	public Transform PauseButton;

	public Transform PlayMenu;

	public Transform EndGame;

	public Transform PauseKnop;

	public bool pause;

	public float native_width;

	public float native_height;

	public Lives()
	{
		timer = 250f;
		native_width = 2048;
		native_height = 1536;
	}

	public virtual void Start()
	{
		// GetInt returns 0 for a missing key, so a first run seeds 3 lives and 1 shield.
		if (PlayerPrefs.GetInt("Start") == 0)
		{
			PlayerPrefs.SetInt("Life2", 3);
			PlayerPrefs.SetInt("Shields", 1);
			PlayerPrefs.SetInt("Start", 1);
		}
		l = PlayerPrefs.GetInt("Life2");
		Shields = PlayerPrefs.GetInt("Shields");
	}

	public virtual void Update()
	{
		timer -= Time.deltaTime;
		if (l > 0 && death)
		{
			// oneTime stops the life from being spent again on later frames while death stays
			// true.
			if (!oneTime)
			{
				l--;
				PlayerPrefs.SetInt("Life2", l);
				PlayerPrefs.SetInt("Shields", 1);
				PlayerPrefs.SetInt("Point2", ((PointsAndStars)gameObject.GetComponent(typeof(PointsAndStars))).Points);
				PlayerPrefs.SetInt("Coins", ((Coins)gameObject.GetComponent(typeof(Coins))).j);
				PlayerPrefs.SetInt("Bullets", ((Bullets)gameObject.GetComponent(typeof(Bullets))).i);
				PlayerPrefs.SetInt("previous", ((PointsAndStars)gameObject.GetComponent(typeof(PointsAndStars))).previous);
				PlayerPrefs.SetInt("previous2", ((Coins)gameObject.GetComponent(typeof(Coins))).previous2);
				PlayerPrefs.SetInt("previous3", ((Bullets)gameObject.GetComponent(typeof(Bullets))).previous3);
				oneTime = true;
			}
		}
		else if (l == 0)
		{
			PlayerPrefs.SetInt("Start", 0);
			PlayerPrefs.SetInt("Point2", 0);
			PlayerPrefs.SetInt("Coins", 0);
			PlayerPrefs.SetInt("Bullets", 0);
			PlayerPrefs.SetInt("previous", 0);
			PlayerPrefs.SetInt("previous2", 0);
			PlayerPrefs.SetInt("previous3", 0);
			// Star keys are made per level by appending Level, e.g. "Star1" + Level.
			PlayerPrefs.SetInt("Star1" + Level, 0);
			PlayerPrefs.SetInt("Star2" + Level, 0);
			PlayerPrefs.SetInt("Star3" + Level, 0);
			PlayerPrefs.SetInt("spawnPoint", 0);
			// Only the saved value goes back to 3; the field l stays 0, so GameOver keeps being
			// set.
			PlayerPrefs.SetInt("Life2", 3);
			PlayerPrefs.SetInt("Start", 1);
			GameOver = true;
		}
	}

	public virtual void OnGUI()
	{
		// Labels are placed in 2048x1536 units, so a 1024x768 screen scales them by 0.5 on both
		// axes.
		float scaleX = Screen.width / native_width;
		float scaleY = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(scaleX, scaleY, 1f));
		if (!((PauseMenu)PauseKnop.GetComponent(typeof(PauseMenu))).pause && !((LevelAdvance)EndGame.GetComponent(typeof(LevelAdvance))).pause && !((DieMenu)PauseKnop.GetComponent(typeof(DieMenu))).die)
		{
			GUI.Label(new Rect(165f, 60f, 50f, 20f), "x" + l, style);
			GUI.Label(new Rect(480f, 165f, 50f, 20f), Shields + "/3", style);
		}
	}

	public virtual IEnumerator Knipper()
	{
		// The blink ends after seven 0.2 s waits (1.4 s), and resetKnip forces white again at 1.6
		// s.
		Invoke("resetKnip", 1.6f);
		PlayerChild.GetComponent<Renderer>().material.color = Color.clear;
		print("clear");
		yield return new WaitForSeconds(0.2f);
		PlayerChild.GetComponent<Renderer>().material.color = Color.white;
		print("white");
		yield return new WaitForSeconds(0.2f);
		PlayerChild.GetComponent<Renderer>().material.color = Color.clear;
		print("clear");
		yield return new WaitForSeconds(0.2f);
		PlayerChild.GetComponent<Renderer>().material.color = Color.white;
		print("white");
		yield return new WaitForSeconds(0.2f);
		PlayerChild.GetComponent<Renderer>().material.color = Color.clear;
		print("clear");
		yield return new WaitForSeconds(0.2f);
		PlayerChild.GetComponent<Renderer>().material.color = Color.white;
		print("white");
		yield return new WaitForSeconds(0.2f);
		PlayerChild.GetComponent<Renderer>().material.color = Color.clear;
		print("clear");
		yield return new WaitForSeconds(0.2f);
		PlayerChild.GetComponent<Renderer>().material.color = Color.white;
		print("white");
	}

	public virtual void resetKnip()
	{
		PlayerChild.GetComponent<Renderer>().material.color = Color.white;
	}
}
