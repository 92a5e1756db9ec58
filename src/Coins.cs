/*
 * Keeps the coin count j, which is restored from PlayerPrefs at start. It grants one life on the
 * Lives component for every 249 coins past the previous2 threshold, and draws the count unless the
 * game is paused, ended or dead.
 */
using UnityEngine;
public class Coins : MonoBehaviour {
private RaycastHit hit;
public int j; 
public GUIStyle style;
public bool oneTime;
public bool point;
public int previous2;
public Transform PauseButton;
public Transform PlayMenu;
public Transform PauseKnop;
public Transform EndGame;
public bool pause;
public float native_width = 2048;
public float native_height = 1536;
public virtual void Start (){
	// When Zero2 holds 3, the stored coins and threshold are cleared and Zero2 is set to 1.
	if (PlayerPrefs.GetInt("Zero2")==3)
	{		
		PlayerPrefs.SetInt("Coins",0);
		PlayerPrefs.SetInt("previous2",0);
		PlayerPrefs.SetInt("Zero2",1);
	}
	j = PlayerPrefs.GetInt("Coins");
	previous2 = PlayerPrefs.GetInt("previous2");
}
public virtual void Update (){
    // The threshold rises by 249 per life instead of resetting, e.g. j = 500 from previous2 = 0
    // grants one life now (previous2 249) and another next frame (previous2 498).
    if ((j - previous2) >= 249)
    {
       gameObject.GetComponent<Lives>().l = gameObject.GetComponent<Lives>().l + 1;
       previous2 += 249;
    } 
}
public virtual void OnGUI ()
{
	float scale = Screen.width / native_width; 
	float scale2 = Screen.height / native_height; 
	GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3(scale, scale2, 1));

	if(!(PauseKnop.GetComponent<PauseMenu>().pause== true || EndGame.GetComponent<LevelAdvance>().pause== true || PauseKnop.GetComponent<DieMenu>().die== true))
	GUI.Label(new Rect(480,60,50,20), "x" + j,style);
}
}
