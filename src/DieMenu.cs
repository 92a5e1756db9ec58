/*
 * Runs the in-level death, game-over, pause and shop screens by polling flags, the Escape key and
 * mouse-click raycasts every frame in Update. Another script sets dead to true and calls Die;
 * Update then latches die, plays the one-off death effects and slides the panel k into view, or
 * slides GameOverMenu in when the Lives component reports GameOver. Clicked buttons reload the
 * level, go back to the main menu or start purchases, clearing PlayerPrefs progress keys first.
 * Any button that leaves the scene sets wait, which snaps LoadMenu in front of this object.
 */
using UnityEngine;

public class DieMenu : MonoBehaviour {
	/// <summary>
	/// Filled by the Physics.Raycast out parameter on each frame's click test and read only within
	/// that frame.
	/// </summary>
	private RaycastHit	hit;
	public Transform	Buy5LivesButton;
	public Transform	Buy10LivesButton;
	public Transform	Buy20LivesButton;
	public Transform	Buy50LivesButton;
	public Transform	ShopButton;
	public Transform	ShopButtonBack;
    public Transform	ShopMenu;
	
	public Transform	BuyNoAddsButton2;	
	public Transform	BuyUnlockLevelsButton;
	
		/// <summary>
		/// Part of a PlayerPrefs key. A stored value of 1 keeps the world's progress on exit or
		/// replay, and 0 also wipes Level1 to Level7.
		/// </summary>
		public string 			World;	
	public	string		Level;
	public	string		Level1;
	public	string		Level2;
	public	string		Level3;
	public	string		Level4;
	public	string		Level5;
	public	string		Level6;
	public	string		Level7;

	/// <summary>
	/// Time scale put back by Update while die is false and k is below y 8.1. It undoes the 0 set
	/// while the death panel is shown.
	/// </summary>
	public	float		TS;

	public Transform	LoadMenu;
	/// <summary>
	/// Once set, it is never cleared here, so LoadMenu stays pinned until the scene changes.
	/// </summary>
	public		bool	wait;
	public		Transform	Player;
	public		Transform	LevelAudio;
    public Transform Pause;
	public Transform	MenuPause;
	public Transform	MenuPause2;
	public AudioClip	VoiceClip;
	/// <summary>
	/// Panel that slides to this object's y on death and rests 30 units above it otherwise.
	/// </summary>
	public Transform	k;
	/// <summary>
	/// SmoothDamp state shared by the k slide and the GameOverMenu slide, so both animations read
	/// and write the same speed.
	/// </summary>
	public float		velocity;
	public float		smoothTime=0.3f;
	/// <summary>
	/// Latched true from dead each frame and never reset here. It enables Escape handling and shows
	/// k.
	/// </summary>
	public bool			die=false;
	public Transform	spawnPoint;
	public Transform	GameOverMenu;
	public bool			dead=false;
	/// <summary>
	/// Guards the vibration, knock-back and sprite freeze so they run on the first dead frame only.
	/// </summary>
	public bool			oneTime=false;
	/// <summary>
	/// True while the shop panel is open. It turns Escape into "close shop" instead of "leave
	/// level".
	/// </summary>
	public bool			MenuShow=false;	
	public Transform	PauseButton;
	public Transform	PlayMenu;
	public Transform	PlayMenu2;
	public Transform	Image1;
	public Transform	Image2;
	public Transform	Image3;
	public Transform	Image4;
	public Transform	Image5;	

	// Use this for initialization
	public void Start () {
		Chartboost.CBBinding.init();
		// Update sets timeScale to 0 on the death panel, and the value carries over into a
		// reloaded scene, so it is reset here.
		Time.timeScale=1;
	}	
	
	// Update is called once per frame
	public void Update () {
	
//gameover screen
		if(MenuShow==false && die==true && Input.GetKeyDown(KeyCode.Escape)){
			// Application.LoadLevel does not end this method, so the PlayerPrefs writes below
			// still run in this frame.
			Application.LoadLevel("MainMenu");
	PlayerPrefs.SetInt("Star1"+Level, 0); 
         PlayerPrefs.SetInt("Star2"+Level, 0); 
		 PlayerPrefs.SetInt("Star3"+Level, 0); 			
			wait=true;
		}
		// On game over, Escape clears this level's spawnPoint and star flags. If the World key is
		// 0, it also zeroes each Level1 to Level7 key and its StarsLevel key.
		if(MenuShow==false && Player.GetComponent<Lives>().GameOver==true && Input.GetKeyDown(KeyCode.Escape)){
			if(PlayerPrefs.GetInt(""+World)==1){
			Application.LoadLevel("MainMenu");
		PlayerPrefs.SetInt("spawnPoint", 0);
		 PlayerPrefs.SetInt("Star1"+Level, 0); 
         PlayerPrefs.SetInt("Star2"+Level, 0); 
		 PlayerPrefs.SetInt("Star3"+Level, 0); 			
			wait=true;
			}
			if(PlayerPrefs.GetInt(""+World)==0){
			Application.LoadLevel("MainMenu");
		PlayerPrefs.SetInt("spawnPoint", 0);
		 PlayerPrefs.SetInt("Star1"+Level, 0); 
         PlayerPrefs.SetInt("Star2"+Level, 0); 
		 PlayerPrefs.SetInt("Star3"+Level, 0); 
		 PlayerPrefs.SetInt(""+Level1, 0);
		 PlayerPrefs.SetInt(""+Level2, 0);			
		 PlayerPrefs.SetInt(""+Level3, 0);
		 PlayerPrefs.SetInt(""+Level4, 0);
		 PlayerPrefs.SetInt(""+Level5, 0);
		 PlayerPrefs.SetInt(""+Level6, 0);
		 PlayerPrefs.SetInt(""+Level7, 0);	 
         PlayerPrefs.SetInt("StarsLevel"+Level1, 0); 
         PlayerPrefs.SetInt("StarsLevel"+Level2, 0); 
         PlayerPrefs.SetInt("StarsLevel"+Level3, 0); 
         PlayerPrefs.SetInt("StarsLevel"+Level4, 0); 
         PlayerPrefs.SetInt("StarsLevel"+Level5, 0); 
		 PlayerPrefs.SetInt("StarsLevel"+Level6, 0); 		
         PlayerPrefs.SetInt("StarsLevel"+Level7, 0); 
			wait=true;
			}		
		}

//close shop
		if(MenuShow==true && die==true && Input.GetKeyDown(KeyCode.Escape)){
			// Closing the shop keeps its x aligned with this object and parks it 30 units higher,
			// the same as ShopButtonBack.
			ShopMenu.transform.position=new Vector3(this.transform.position.x, ShopMenu.transform.position.y, ShopMenu.transform.position.z);
			ShopMenu.transform.position=new Vector3(ShopMenu.transform.position.x, this.transform.position.y+30, ShopMenu.transform.position.z);
			MenuShow=false;
		}

//show end after death	
		if(dead==true){
			// dead is never cleared here, so die is reasserted on every frame after death.
			die=true;
		if(oneTime==false){
			var GameController=GameObject.FindGameObjectWithTag("GameController");
			Handheld.Vibrate();
			// Knocks the player upward with y velocity 55 and moves it 15 units toward the camera
			// in z, so it is drawn in front of the scene.
			Player.GetComponent<SidescrollControl>().velocity.y=55;
			Player.transform.position = new Vector3(Player.transform.position.x, Player.transform.position.y, Player.transform.position.z-15);
            // Row 2, column 9 with fps 0 holds the GameController's animated texture on a single
            // frame.
            GameController.GetComponent<AnimateTexture>().rowNumber = 2;
            GameController.GetComponent<AnimateTexture>().colNumber = 9;
            GameController.GetComponent<AnimateTexture>().fps = 0;
			oneTime=true;
		}
			// Runs on every dead frame, along with pushing the five images back to z 300.
			Player.GetComponent<Lives>().death = true;
			Image1.transform.position = new Vector3(Image1.transform.position.x, Image1.transform.position.y, 300);
			Image2.transform.position = new Vector3(Image2.transform.position.x, Image2.transform.position.y, 300);
			Image3.transform.position = new Vector3(Image3.transform.position.x, Image3.transform.position.y, 300);
			Image4.transform.position = new Vector3(Image4.transform.position.x, Image4.transform.position.y, 300);
			Image5.transform.position = new Vector3(Image5.transform.position.x, Image5.transform.position.y, 300);
		}
//animation of achievments
		var ray = Camera.main.ScreenPointToRay (Input.mousePosition);	
		// Only a left-click press that hits a collider is handled. Each later test compares the
		// hit transform to one button.
		if(Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit, Mathf.Infinity)){		
			if(hit.collider.transform==PlayMenu){
				// Restarts the current scene by index, keeping all PlayerPrefs progress.
				Application.LoadLevel(Application.loadedLevel);
				wait=true;		
			}
			// With the World key at 1, this replays Level. With 0, it starts over from Level1
			// after wiping the same keys as the game-over Escape path.
			if(hit.collider.transform==PlayMenu2){
				if(PlayerPrefs.GetInt(""+World)==1){				
				Application.LoadLevel(Level);
			PlayerPrefs.SetInt("spawnPoint", 0);
		 PlayerPrefs.SetInt("Star1"+Level, 0); 
         PlayerPrefs.SetInt("Star2"+Level, 0); 
		 PlayerPrefs.SetInt("Star3"+Level, 0);  			
				wait=true;
				}
				if(PlayerPrefs.GetInt(""+World)==0){
				Application.LoadLevel(Level1);
			PlayerPrefs.SetInt("spawnPoint", 0);
		 PlayerPrefs.SetInt("Star1"+Level, 0); 
         PlayerPrefs.SetInt("Star2"+Level, 0); 
		 PlayerPrefs.SetInt("Star3"+Level, 0); 
		 PlayerPrefs.SetInt(""+Level1, 0);
		 PlayerPrefs.SetInt(""+Level2, 0);			
		 PlayerPrefs.SetInt(""+Level3, 0);
		 PlayerPrefs.SetInt(""+Level4, 0);
		 PlayerPrefs.SetInt(""+Level5, 0);
		 PlayerPrefs.SetInt(""+Level6, 0);
		 PlayerPrefs.SetInt(""+Level7, 0);	 
         PlayerPrefs.SetInt("StarsLevel"+Level1, 0); 
         PlayerPrefs.SetInt("StarsLevel"+Level2, 0); 
         PlayerPrefs.SetInt("StarsLevel"+Level3, 0); 
         PlayerPrefs.SetInt("StarsLevel"+Level4, 0); 
         PlayerPrefs.SetInt("StarsLevel"+Level5, 0); 
		 PlayerPrefs.SetInt("StarsLevel"+Level6, 0); 		
         PlayerPrefs.SetInt("StarsLevel"+Level7, 0);
				wait=true;
				}
            }
			// Leaves to the main menu, clearing only this level's three star flags, like the
			// death-panel Escape.
			if(hit.collider.transform==MenuPause){
				Application.LoadLevel("MainMenu");
	PlayerPrefs.SetInt("Star1"+Level, 0); 
         PlayerPrefs.SetInt("Star2"+Level, 0); 
		 PlayerPrefs.SetInt("Star3"+Level, 0); 			
				wait=true;
			}
			if(hit.collider.transform==MenuPause2){
				if(PlayerPrefs.GetInt(""+World)==1){				
				Application.LoadLevel("MainMenu");
		PlayerPrefs.SetInt("spawnPoint", 0);
		 PlayerPrefs.SetInt("Star1"+Level, 0); 
         PlayerPrefs.SetInt("Star2"+Level, 0); 
		 PlayerPrefs.SetInt("Star3"+Level, 0); 			
				wait=true;
				}
				if(PlayerPrefs.GetInt(""+World)==0){
				Application.LoadLevel("MainMenu");
		PlayerPrefs.SetInt("spawnPoint", 0);
		 PlayerPrefs.SetInt("Star1"+Level, 0); 
         PlayerPrefs.SetInt("Star2"+Level, 0); 
		 PlayerPrefs.SetInt("Star3"+Level, 0); 
		 PlayerPrefs.SetInt(""+Level1, 0);
		 PlayerPrefs.SetInt(""+Level2, 0);			
		 PlayerPrefs.SetInt(""+Level3, 0);
		 PlayerPrefs.SetInt(""+Level4, 0);
		 PlayerPrefs.SetInt(""+Level5, 0);
		 PlayerPrefs.SetInt(""+Level6, 0);
		 PlayerPrefs.SetInt(""+Level7, 0);	 
         PlayerPrefs.SetInt("StarsLevel"+Level1, 0); 
         PlayerPrefs.SetInt("StarsLevel"+Level2, 0); 
         PlayerPrefs.SetInt("StarsLevel"+Level3, 0); 
         PlayerPrefs.SetInt("StarsLevel"+Level4, 0); 
         PlayerPrefs.SetInt("StarsLevel"+Level5, 0); 
		 PlayerPrefs.SetInt("StarsLevel"+Level6, 0); 		
         PlayerPrefs.SetInt("StarsLevel"+Level7, 0); 
				wait=true;
				}			
			}
			else if(hit.collider.transform==ShopButton){
				// Opening the shop moves it onto this object's position in x and y.
				ShopMenu.transform.position=new Vector3(this.transform.position.x, ShopMenu.transform.position.y, ShopMenu.transform.position.z);
				ShopMenu.transform.position=new Vector3(ShopMenu.transform.position.x, this.transform.position.y, ShopMenu.transform.position.z);
				MenuShow=true;
			}
			else if(hit.collider.transform==ShopButtonBack){
				ShopMenu.transform.position=new Vector3(this.transform.position.x, ShopMenu.transform.position.y, ShopMenu.transform.position.z);
				ShopMenu.transform.position=new Vector3(ShopMenu.transform.position.x, this.transform.position.y+30, ShopMenu.transform.position.z);
				MenuShow=false;
			}
			

//InAppabuy buttons
            if (hit.collider.transform == Buy5LivesButton)
                GameObject.FindGameObjectWithTag("InAppScript").GetComponent<InAppBuy>().Buy5ExtraLives(); 
			// Each purchase button looks up the object tagged InAppScript at click time and calls
			// the matching InAppBuy method.
			if(hit.collider.transform==Buy10LivesButton)
                GameObject.FindGameObjectWithTag("InAppScript").GetComponent<InAppBuy>().Buy10ExtraLives(); 			
            if (hit.collider.transform == Buy20LivesButton)
                GameObject.FindGameObjectWithTag("InAppScript").GetComponent<InAppBuy>().Buy20ExtraLives(); 		
            if (hit.collider.transform == Buy50LivesButton)
                GameObject.FindGameObjectWithTag("InAppScript").GetComponent<InAppBuy>().Buy50ExtraLives(); 			
            if (hit.collider.transform == BuyNoAddsButton2)
                GameObject.FindGameObjectWithTag("InAppScript").GetComponent<InAppBuy>().RemoveAdds();
            if (hit.collider.transform == BuyUnlockLevelsButton)
                GameObject.FindGameObjectWithTag("InAppScript").GetComponent<InAppBuy>().BuyUnlockLevels();										
		}
		
		
//show achievments
		if(die==true && Player.GetComponent<Lives>().l>0){
		// While dead with lives left, k eases down onto this object. Once its y drops below 8.1,
		// time is frozen.
		k.transform.position=new Vector3(this.transform.position.x, k.transform.position.y, k.transform.position.z);
		k.transform.position=new Vector3(k.transform.position.x, Mathf.SmoothDamp(k.transform.position.y, this.transform.position.y, ref velocity, smoothTime), k.transform.position.z);
		if(k.transform.position.y<8.1f) Time.timeScale=0;	
		}
		if(die==false){
		k.transform.position=new Vector3(this.transform.position.x, k.transform.position.y, k.transform.position.z);
		// With no death, k eases to 30 units above this object, and timeScale is set to TS while k
		// is still below 8.1.
		k.transform.position=new Vector3(k.transform.position.x, Mathf.SmoothDamp(k.transform.position.y, this.transform.position.y+30, ref velocity, smoothTime), k.transform.position.z);
		if(k.transform.position.y<8.1f) Time.timeScale=TS;	
		}
		if(wait==true){
		// Moves LoadMenu to this object's x and y every frame while wait is set.
		LoadMenu.transform.position=new Vector3(this.transform.position.x, LoadMenu.transform.position.y, LoadMenu.transform.position.z);
		LoadMenu.transform.position=new Vector3(LoadMenu.transform.position.x, this.transform.position.y, LoadMenu.transform.position.z);		
		}	

//gameover detection
		if(Player.GetComponent<Lives>().GameOver==true){
		// Slides GameOverMenu toward this object's y with the same velocity field k uses.
		GameOverMenu.transform.position=new Vector3(this.transform.position.x, GameOverMenu.transform.position.y, GameOverMenu.transform.position.z);
		GameOverMenu.transform.position=new Vector3(GameOverMenu.transform.position.x, Mathf.SmoothDamp(GameOverMenu.transform.position.y, this.transform.position.y, ref velocity, smoothTime), GameOverMenu.transform.position.z);		
		}
	}
	
	/// <summary>
	/// Called together with setting dead. It plays the voice clip, removes the level music object,
	/// and shows a Chartboost interstitial unless the AddsGone key is nonzero.
	/// </summary>
	public void Die () {
		AudioSource.PlayClipAtPoint(VoiceClip, transform.position);	
		Destroy(LevelAudio.gameObject);	
		if(PlayerPrefs.GetInt("AddsGone")==0) 	Chartboost.CBBinding.showInterstitial(null);
	}
}
