/*
 * Drives a swipeable level-select menu. Each frame it casts a ray from a mouse click into the
 * scene and matches the hit collider against the assigned buttons and level tiles. It also tracks
 * touch swipes to pick one of five menu pages, then eases this object's x toward the chosen page.
 * The page index counter links all three stages: the play button sets it to 2, swipes change it
 * within 1 to 5, and the snap step reads it to pick a target among Menu0 to Menu4. Clicking a
 * level or bonus tile loads the scene of the same name and sets wait, after which LoadMenu follows
 * this object's x and y.
 */
using UnityEngine;

[System.Serializable]
public class Opslag : MonoBehaviour {
	
	//raycast
	RaycastHit hit;
	
	//Menu
	public Transform PlayButton;
	/// <summary>
	/// Set once any level or bonus tile is clicked and never cleared here; while it is true, the
	/// end of Update keeps LoadMenu at this object's x and y.
	/// </summary>
	public bool wait;
	public Transform LoadMenu;
	public Transform FacebookButton;
	public Transform TwitterButton;
	public Transform SettingsButton;
	
	//Levels
	public Transform Level11;
	/// <summary>
	/// Each level and bonus Transform is compared by reference with the clicked collider's own
	/// transform, so it must be the object carrying the collider, not a parent of it.
	/// </summary>
	public Transform Level12;
	public Transform Level13;
	public Transform Level14;
	public Transform Level15;
	public Transform Level16;
	public Transform Level17;
	
	public Transform Level21;
	public Transform Level22;
	public Transform Level23;
	public Transform Level24;
	public Transform Level25;
	public Transform Level26;
	public Transform Level27;
	
	public Transform Level31;
	public Transform Level32;
	public Transform Level33;
	public Transform Level34;
	public Transform Level35;
	public Transform Level36;
	public Transform Level37;
	
	public Transform Level41;
	public Transform Level42;
	public Transform Level43;
	public Transform Level44;
	public Transform Level45;
	public Transform Level46;
	public Transform Level47;
	
	public Transform Level51;
	public Transform Level52;
	public Transform Level53;
	public Transform Level54;
	public Transform Level55;
	public Transform Level56;
	public Transform Level57;
	
	public Transform Level61;
	public Transform Level62;
	public Transform Level63;
	public Transform Level64;
	public Transform Level65;
	public Transform Level66;
	public Transform Level67;
	
	public Transform Level71;
	public Transform Level72;
	public Transform Level73;
	public Transform Level74;
	public Transform Level75;
	public Transform Level76;
	public Transform Level77;
	
	public Transform Bonus1;
	public Transform Bonus2;
	public Transform Bonus3;
	public Transform Bonus4;
	public Transform Bonus5;
	public Transform Bonus6;
	public Transform Bonus7;
	
	//Smooth
	public float velocity = 0.0F;
 	/// <summary>
 	/// Approximate time SmoothDamp takes to reach a page's x; velocity above is the running speed
 	/// SmoothDamp reads and writes through ref, carried between frames and shared by all five snap
 	/// targets.
 	/// </summary>
 	public float smoothTime;
	
	//Menu objects
	public Transform Menu0;
	/// <summary>
	/// Page targets: counter values 1 to 5 map to Menu0 to Menu4, and only their x positions are
	/// used.
	/// </summary>
	public Transform Menu1;
	public Transform Menu2;
	public Transform Menu3;
	public Transform Menu4;
	
	
	// Other
 	public float speed = 0.1F;
	/// <summary>
	/// True while at least one finger touches the screen; it holds off the snap, so dragging and
	/// easing never move the object in the same frame.
	/// </summary>
	public bool aanraak;
	/// <summary>
	/// Current page, 1 to 5; swipes and drags are read only while it is above 1, so leaving page 1
	/// takes the play button, which sets it to 2.
	/// </summary>
	public int counter = 1;
	public Vector2 beginpositie;
	/// <summary>
	/// Screen position and time at which the first touch began, used when it ends to measure the
	/// swipe's length and duration.
	/// </summary>
	public float touchStartTime;
	
	
	void Start () 
	{
		
	}
	
	
	void Update () {
	

		
		
		//***CAMERA***
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		// Nothing below runs unless the press lands on a collider; every comparison then checks
		// the same hit.
		if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray,out hit)) {
			if (hit.collider.transform == FacebookButton)
				print("Facebook");
			
			// Leaves the start page by jumping to page 2, which also turns on swipes and dragging.
			if (hit.collider.transform == PlayButton){
				counter = 2;
				print("Play");
			}
			
			if (hit.collider.transform == TwitterButton)
				print("Facebook");
			if (hit.collider.transform == SettingsButton)
				print("Play");
			
			
			// Each tile loads the scene whose name matches its field name, so scenes named Level11
			// to Level77 and Bonus1 to Bonus7 must be in the build for these loads to succeed.
			if (hit.collider.transform == Level11) {
				Application.LoadLevel("Level11");
				wait = true;
			}
			if (hit.collider.transform == Level12) {
				Application.LoadLevel("Level12");
				wait = true;
			}
			if (hit.collider.transform == Level13) {
				Application.LoadLevel("Level13");
				wait = true;
			}
			if (hit.collider.transform == Level14) {
				Application.LoadLevel("Level14");
				wait = true;
			}
			if (hit.collider.transform == Level15) {
				Application.LoadLevel("Level15");
				wait = true;
			}
			if (hit.collider.transform == Level16) {
				Application.LoadLevel("Level16");
				wait = true;
			}
			if (hit.collider.transform == Level17) {
				Application.LoadLevel("Level17");
				wait = true;
			}
			
			if (hit.collider.transform == Level21) {
				Application.LoadLevel("Level21");
				wait = true;
			}
			if (hit.collider.transform == Level22) {
				Application.LoadLevel("Level22");
				wait = true;
			}
			if (hit.collider.transform == Level23) {
				Application.LoadLevel("Level23");
				wait = true;
			}
			if (hit.collider.transform == Level24) {
				Application.LoadLevel("Level24");
				wait = true;
			}
			if (hit.collider.transform == Level25) {
				Application.LoadLevel("Level25");
				wait = true;
			}
			if (hit.collider.transform == Level26) {
				Application.LoadLevel("Level26");
				wait = true;
			}
			if (hit.collider.transform == Level27) {
				Application.LoadLevel("Level27");
				wait = true;
			}
			
			if (hit.collider.transform == Level31) {
				Application.LoadLevel("Level31");
				wait = true;
			}
			if (hit.collider.transform == Level32) {
				Application.LoadLevel("Level32");
				wait = true;
			}
			if (hit.collider.transform == Level33) {
				Application.LoadLevel("Level33");
				wait = true;
			}
			if (hit.collider.transform == Level34) {
				Application.LoadLevel("Level34");
				wait = true;
			}
			if (hit.collider.transform == Level35) {
				Application.LoadLevel("Level35");
				wait = true;
			}
			if (hit.collider.transform == Level36) {
				Application.LoadLevel("Level36");
				wait = true;
			}
			if (hit.collider.transform == Level37) {
				Application.LoadLevel("Level37");
				wait = true;
			}
			
			if (hit.collider.transform == Level41) {
				Application.LoadLevel("Level41");
				wait = true;
			}
			if (hit.collider.transform == Level42) {
				Application.LoadLevel("Level42");
				wait = true;
			}
			if (hit.collider.transform == Level43) {
				Application.LoadLevel("Level43");
				wait = true;
			}
			if (hit.collider.transform == Level44) {
				Application.LoadLevel("Level44");
				wait = true;
			}
			if (hit.collider.transform == Level45) {
				Application.LoadLevel("Level45");
				wait = true;
			}
			if (hit.collider.transform == Level46) {
				Application.LoadLevel("Level46");
				wait = true;
			}
			if (hit.collider.transform == Level47) {
				Application.LoadLevel("Level47");
				wait = true;
			}
			
			if (hit.collider.transform == Level51) {
				Application.LoadLevel("Level51");
				wait = true;
			}
			if (hit.collider.transform == Level52) {
				Application.LoadLevel("Level52");
				wait = true;
			}
			if (hit.collider.transform == Level53) {
				Application.LoadLevel("Level53");
				wait = true;
			}
			if (hit.collider.transform == Level54) {
				Application.LoadLevel("Level54");
				wait = true;
			}
			if (hit.collider.transform == Level55) {
				Application.LoadLevel("Level55");
				wait = true;
			}
			if (hit.collider.transform == Level56) {
				Application.LoadLevel("Level56");
				wait = true;
			}
			if (hit.collider.transform == Level57) {
				Application.LoadLevel("Level57");
				wait = true;
			}
			
			if (hit.collider.transform == Level61) {
				Application.LoadLevel("Level61");
				wait = true;
			}
			if (hit.collider.transform == Level62) {
				Application.LoadLevel("Level62");
				wait = true;
			}
			if (hit.collider.transform == Level63) {
				Application.LoadLevel("Level63");
				wait = true;
			}
			if (hit.collider.transform == Level64) {
				Application.LoadLevel("Level64");
				wait = true;
			}
			if (hit.collider.transform == Level65) {
				Application.LoadLevel("Level65");
				wait = true;
			}
			if (hit.collider.transform == Level66) {
				Application.LoadLevel("Level66");
				wait = true;
			}
			if (hit.collider.transform == Level67) {
				Application.LoadLevel("Level67");
				wait = true;
			}
			
			if (hit.collider.transform == Level71) {
				Application.LoadLevel("Level71");
				wait = true;
			}
			if (hit.collider.transform == Level72) {
				Application.LoadLevel("Level72");
				wait = true;
			}
			if (hit.collider.transform == Level73) {
				Application.LoadLevel("Level73");
				wait = true;
			}
			if (hit.collider.transform == Level74) {
				Application.LoadLevel("Level74");
				wait = true;
			}
			if (hit.collider.transform == Level75) {
				Application.LoadLevel("Level75");
				wait = true;
			}
			if (hit.collider.transform == Level76) {
				Application.LoadLevel("Level76");
				wait = true;
			}
			if (hit.collider.transform == Level77) {
				Application.LoadLevel("Level77");
				wait = true;
			}
			
			if (hit.collider.transform == Bonus1) {
				Application.LoadLevel("Bonus1");
				wait = true;
			}
			if (hit.collider.transform == Bonus2) {
				Application.LoadLevel("Bonus2");
				wait = true;
			}
			if (hit.collider.transform == Bonus3) {
				Application.LoadLevel("Bonus3");
				wait = true;
			}
			if (hit.collider.transform == Bonus4) {
				Application.LoadLevel("Bonus4");
				wait = true;
			}
			if (hit.collider.transform == Bonus5) {
				Application.LoadLevel("Bonus5");
				wait = true;
			}
			if (hit.collider.transform == Bonus6) {
				Application.LoadLevel("Bonus6");
				wait = true;
			}
			if (hit.collider.transform == Bonus7) {
				Application.LoadLevel("Bonus7");
				wait = true;
			}
		}
		
				
		
		//***SWIPES***
		if (Input.touchCount > 0 && counter > 1)
		{
			// Only the first touch is followed: its start is recorded on Began and the swipe is
			// judged on Ended.
			Touch touch = Input.touches[0];
			if (Input.GetTouch(0).phase == TouchPhase.Began) {
				touchStartTime = Time.time;
				beginpositie = touch.position;
			}
			if (Input.GetTouch(0).phase == TouchPhase.Ended) {
				// The scaled distance is positive when the finger ends left of where it began,
				// which advances one page, capped at 5. Example with speed 0.1: a slow 150-pixel
				// drag gives 15, above 12; a 20-pixel flick in under 0.2 seconds gives 2, above 1.
				// Both count as a swipe.
				if (((beginpositie.x-touch.position.x)*speed > 12) || (((beginpositie.x-touch.position.x)*speed > 1) && (Time.time - touchStartTime < 0.2F))){
					if (counter < 5)
						counter++;
				}
				// Mirror of the check above for rightward swipes, stepping back one page but not
				// below 1. Once the page reaches 1, swipes are ignored until play is clicked
				// again.
				if (((beginpositie.x-touch.position.x)*speed < -12) || (((beginpositie.x-touch.position.x)*speed < -1) && (Time.time - touchStartTime < 0.2F))){
					if (counter > 1)
						counter--;
				}
			}
		}
		if (Input.touchCount > 0)
			aanraak = true;
		else
			aanraak = false;
		
		
		//***SNAP***
		if(counter == 1 && aanraak == false){
			// Eases only x toward the current page's target, keeping y and z, and runs only when
			// no finger is down.
			float newPosition = Mathf.SmoothDamp(transform.position.x, Menu0.position.x, ref velocity, smoothTime);
			Vector3 temp = transform.position;
			temp.x = newPosition;
			transform.position = temp;
		}
		
		if(counter == 2 && aanraak == false){
			float newPosition = Mathf.SmoothDamp(transform.position.x, Menu1.position.x, ref velocity, smoothTime);
			Vector3 temp = transform.position;
			temp.x = newPosition;
			transform.position = temp;
		}
		
		if(counter == 3 && aanraak == false){
			float newPosition = Mathf.SmoothDamp(transform.position.x, Menu2.position.x, ref velocity, smoothTime);
			Vector3 temp = transform.position;
			temp.x = newPosition;
			transform.position = temp;
		}
		
		if(counter == 4 && aanraak == false){
			float newPosition = Mathf.SmoothDamp(transform.position.x, Menu3.position.x, ref velocity, smoothTime);
			Vector3 temp = transform.position;
			temp.x = newPosition;
			transform.position = temp;
		}
		
		if(counter == 5 && aanraak == false){
			float newPosition = Mathf.SmoothDamp(transform.position.x, Menu4.position.x, ref velocity, smoothTime);
			Vector3 temp = transform.position;
			temp.x = newPosition;
			transform.position = temp;
		}
		
		
		//***MOVEMENT***
		if (Input.touchCount > 0)
		if (Input.GetTouch(0).phase == TouchPhase.Moved && counter > 1){
			// While dragging on any page past the first, the object moves by the finger's
			// per-frame movement scaled by speed, in the opposite direction, along its own local x
			// axis.
			Vector2 deltaPosition = Input.GetTouch(0).deltaPosition;
			transform.Translate(-deltaPosition.x * speed, 0, 0);
		}
		
		if (wait){
		// Copies x and y one at a time so that LoadMenu keeps its own z.
		float X = transform.position.x;
		Vector3 temp = LoadMenu.transform.position;
        temp.x = X;
        LoadMenu.transform.position = temp;
		
		float Y = transform.position.y;
		temp = LoadMenu.transform.position;
		temp.y = Y;
		LoadMenu.transform.position = temp;
		}
    }
}
