/*
 * Loads points and the last life threshold from PlayerPrefs. It adds a life on Lives for each
 * 150000 points gained, and draws the score scaled from a 2048x1536 layout.
 */
using UnityEngine;

[System.Serializable]
public class PointsAndStars : MonoBehaviour {

	private RaycastHit hit;
	public int Points;
	public GUIStyle style;
	public bool oneTime;
	public bool point;
	public int previous;
	public Transform PauseButton;
	public Transform EndGame;
	public Transform PlayMenu;
	public Transform PauseKnop;
	public bool pause;
	public float native_width = 2048;
	public float native_height = 1536;
	
	public virtual void Start()
	{
		// A "Zero" value of 3 resets the score and the threshold, then marks the reset as done by
		// storing 1.
		if (PlayerPrefs.GetInt("Zero") == 3)
		{
			PlayerPrefs.SetInt("Point2", 0);
			PlayerPrefs.SetInt("previous", 0);
			PlayerPrefs.SetInt("Zero", 1);
		}
		Points = PlayerPrefs.GetInt("Point2");
		previous = PlayerPrefs.GetInt("previous");
	}
	
	
	
	public virtual void Update()
	{
		// With previous = 0 and Points = 160000, one life is added and previous becomes 150000.
		if (Points - previous >= 150000)
		{
			((Lives)gameObject.GetComponent(typeof(Lives))).l = ((Lives)gameObject.GetComponent(typeof(Lives))).l + 1;
			previous += 150000;
		}
	}
	
	public virtual void OnGUI()
	{
		// The scale factors map native layout coordinates onto the actual screen size.
		var rx = Screen.width / native_width;
		var ry = Screen.height / native_height;
	
	    GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3 (rx, ry, 1));
		if (!((PauseMenu)PauseKnop.GetComponent(typeof(PauseMenu))).pause && !((LevelAdvance)EndGame.GetComponent(typeof(LevelAdvance))).pause && !((DieMenu)PauseKnop.GetComponent(typeof(DieMenu))).die)
		GUI.Label(new Rect(1100, 60, 50, 20), string.Empty + Points, style);
	}
}
