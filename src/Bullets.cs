/*
 * Tracks the remaining bullet count i, which is restored from PlayerPrefs at start. It shows or
 * hides two shoot buttons by moving them along z. On a mouse press while the shoot pad is held, it
 * fires a BrickPiece sideways in the facing direction given by TextureFlip. Shooting is blocked
 * while any pause, level-end or death flag is set, and OnGUI draws the count in a 2048x1536 layout
 * scaled to the screen.
 */
using UnityEngine;
public class Bullets : MonoBehaviour {
private RaycastHit hit;
public int i; 
public AudioClip VoiceClip;
public Joystick shootTouchPad;
public GUIStyle style;
public bool oneTime;
public bool point;
public int previous3;
public Transform PauseButton;
public Transform PlayMenu;
public Transform PauseKnop;
public Transform EndGame;
public Transform Shoot;
public Transform Shoot2;
public Transform Player;
public Transform Player2;
public bool pause;
public bool Fire;
public Transform BrickPiece;
public Transform Flip;
public float native_width = 2048;
public float native_height = 1536;
public virtual void Start (){
	// When Zero3 holds 3, the stored bullet count and previous3 are reset to zero and Zero3
	// becomes 1, so the reset happens only until something sets 3 again.
	if (PlayerPrefs.GetInt("Zero3")==3)
	{		
		PlayerPrefs.SetInt("Bullets",0);
		PlayerPrefs.SetInt("previous3",0);
		PlayerPrefs.SetInt("Zero3",1);
	}
	i = PlayerPrefs.GetInt("Bullets");
	previous3 = PlayerPrefs.GetInt("previous3");
}
public virtual void Update (){
	// Shoot is moved to z = 300 when there are no bullets, the pad is held, or the game is paused,
	// ended or dead, and to z = -50 otherwise. Shoot2 below needs the pad held instead, so at most
	// one of the two is ever at -50.
	if(i <= 0 || shootTouchPad.IsFingerDown() || Player.GetComponent<PauseMenu>().pause == true || Player2.GetComponent<LevelAdvance>().pause == true || Player.GetComponent<DieMenu>().die == true)
	{
		Vector3 shootPosition = Shoot.transform.position;
		shootPosition.z = 300;
		Shoot.transform.position = shootPosition;
	}
	else
	{
		Vector3 shootPosition = Shoot.transform.position;
		shootPosition.z = -50;
		Shoot.transform.position = shootPosition;
	}
	
	if(i > 0 && shootTouchPad.IsFingerDown() && Player.GetComponent<DieMenu>().die == false && Player.GetComponent<PauseMenu>().pause == false && Player2.GetComponent<LevelAdvance>().pause == false)
	{
		Vector3 shoot2Position = Shoot2.transform.position;
		shoot2Position.z = -50;
		Shoot2.transform.position = shoot2Position;
	}
	else
	{
		Vector3 shoot2Position = Shoot2.transform.position;
		shoot2Position.z = 300;
		Shoot2.transform.position = shoot2Position;
	}

	Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
    // Firing needs a mouse-button press this frame, a raycast from the pointer that hits any
    // collider, the touch pad held, bullets left and no pause, level-end or death state.
    if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1) || Input.GetMouseButtonDown(2) )
    if (Physics.Raycast (ray, out hit, Mathf.Infinity ) && shootTouchPad.IsFingerDown() && i > 0 && Player.GetComponent<DieMenu>().die == false && Player.GetComponent<PauseMenu>().pause == false && Player2.GetComponent<LevelAdvance>().pause == false)
    {
		i = i - 1;
		ShootSound();

		// The shot spawns 2 units to the facing side and 0.4 units lower, and its 1000 force along
		// this object's right axis is negated when facing left.
		if (Flip.GetComponent<TextureFlip>().right == true)
		{
			Transform brick1 = (Transform)Instantiate(BrickPiece,new Vector3 (gameObject.transform.position.x + 2, gameObject.transform.position.y - 0.4f, gameObject.transform.position.z - 0),Quaternion.identity);
			brick1.rigidbody.AddForce ((transform.right) * 1000);
		}
		if (Flip.GetComponent<TextureFlip>().right == false)
		{
			Transform brick2 = (Transform)Instantiate(BrickPiece,new Vector3 (gameObject.transform.position.x - 2, gameObject.transform.position.y - 0.4f, gameObject.transform.position.z - 0),Quaternion.identity);
			brick2.rigidbody.AddForce ((transform.right) * -1000);	
		}
    }
}
public virtual void OnGUI ()
{
	// Separate x and y factors stretch the 2048x1536 layout to the screen, so the label at (780,
	// 60) keeps its relative position at any resolution.
	float scale = Screen.width / native_width; 
	float scale2 = Screen.height / native_height; 
	GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3(scale, scale2, 1));

	if(!(PauseKnop.GetComponent<PauseMenu>().pause== true || EndGame.GetComponent<LevelAdvance>().pause== true || PauseKnop.GetComponent<DieMenu>().die== true))
	GUI.Label(new Rect(780,60,50,20), "x" + i,style);
}
public virtual void  ShootSound (){
	AudioSource.PlayClipAtPoint(VoiceClip, transform.position);
}
}
