/*
 * Counts a level timer down by frame time and, when it first reaches zero, clamps it and triggers
 * the DieMenu death. It also draws the remaining whole seconds.
 */
using UnityEngine;

public class Timer : MonoBehaviour {
	private RaycastHit hit;
	public float timer = 250.0f;
	public GUIStyle style;
	public Transform PauseButton;
	public Transform PlayMenu;
	public Transform EndGame;
	public Transform PauseKnop;
	public GameObject PlayerDead;
	public bool pause;
	public bool OneTime;
	public float native_width = 2048;
	public float native_height = 1536;

	void Update()
	{
	timer -= Time.deltaTime;

	if(timer <= 0)
	{
	// OneTime latches, so Die runs once although timer stays at or below zero on later frames.
	if (OneTime == false)
	{
		timer = 0;
		PlayerDead.GetComponent<DieMenu>().dead = true;
		PlayerDead.GetComponent<DieMenu>().Die();
		OneTime = true;
	}
	}
	}


	void OnGUI() {
		// Scales the 2048x1536 layout to the screen; a 1024-wide screen gives an x scale of 0.5.
		float scalex = Screen.width/native_width;
		float scaley = Screen.height/native_height;
			GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (scalex, scaley, 1));
	    if (PauseKnop.GetComponent<PauseMenu>().pause == false && EndGame.GetComponent<LevelAdvance>().pause == false && PlayerDead.GetComponent<DieMenu>().die == false)
			GUI.Label(new Rect(1625,60,50,20),""+timer.ToString("0"),style);
	}
}
