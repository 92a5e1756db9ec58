/*
 * Counts a level's three saved star flags, keeps the best count in PlayerPrefs and shows it. Once
 * LevelAdvance on this object reports End, Update recounts once, saves a higher best and moves
 * star images forward in turn. OnGUI draws the count unless play is paused or over.
 */
using UnityEngine; 


public class StarCounter : MonoBehaviour {
	
	private RaycastHit hit;
	public int Stars = 0;
	public int TotalStars = 0;
	public GUIStyle style;
	public bool oneTime;
	public Transform PauseKnop;
	public Transform EndGame;
	public string Level;

	public float startCountTime;

	public bool pause;

	
	void Start(){	
	
		Stars = PlayerPrefs.GetInt("Star1" + Level) + PlayerPrefs.GetInt("Star2" + Level) + PlayerPrefs.GetInt("Star3" + Level);
		TotalStars = PlayerPrefs.GetInt("StarsLevel" + Level);
		print(TotalStars);
	}
	
	void Update(){
		if(GetComponent<LevelAdvance>().End == true)
		{
				// oneTime limits the recount and timer start to the first end frame, and the
				// recount replaces any increments made during play with the saved flags.
				if(!oneTime) {
					Stars = PlayerPrefs.GetInt("Star1" + Level) + PlayerPrefs.GetInt("Star2" + Level) + PlayerPrefs.GetInt("Star3" + Level);
					startCountTime = Time.time;
					oneTime = true;
				}
	
				if(PlayerPrefs.GetInt("StarsLevel" + Level) < Stars)
					PlayerPrefs.SetInt("StarsLevel" + Level, Stars);



				// Star images move one second apart: with two stars, Image1 moves after 1 s and
				// Image2 after 2 s, while Image3 never moves.
				if ((Stars > 0) && Time.time - startCountTime > 1) {
					Vector3 position1 = Image1.transform.position;
					position1.z = -25;
					Image1.transform.position = position1;
					
				}

				if ((Stars > 1) && Time.time - startCountTime > 2) {
					Vector3 position2 = Image2.transform.position;
					position2.z = -25;
					Image2.transform.position = position2;
				}

				if ((Stars > 2) && Time.time - startCountTime > 3) {
					Vector3 position3 = Image3.transform.position;
					position3.z = -25;
					Image3.transform.position = position3;
				}

		}
	}
	
	void OnGUI(){ 
		// Scales the fixed 2048x1536 layout to the screen; a 1024x768 screen, for example, gives
		// 0.5 on both axes.
		float ratioW = Screen.width / native_width;
    	float ratioH = Screen.height / native_height;
    	
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0,0), Quaternion.identity, new Vector3 (ratioW, ratioH, 1));
	
			
			if(!PauseKnop.GetComponent<PauseMenu>().pause && !EndGame.GetComponent<LevelAdvance>().pause && !PauseKnop.GetComponent<DieMenu>().die)
			GUI.Label (new Rect (165, 165,50,20), "" + Stars + "/3",style);
			
	}

	public Transform Image1;
	public Transform Image2;
	public Transform Image3;
	
	public float native_width = 2048;
	public float native_height = 1536;
	

}
