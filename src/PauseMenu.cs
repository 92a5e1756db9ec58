using UnityEngine;

[System.Serializable]
public class PauseMenu : MonoBehaviour {

	RaycastHit hit;
	public Transform Buy5LivesButton;
	public Transform Buy10LivesButton;
	public Transform Buy20LivesButton;
	public Transform Buy50LivesButton;
	public Transform ShopButton;
	public Transform ShopButtonBack;
	public Transform ShopMenu;
	public Transform BuyNoAddsButton2;
	public Transform BuyUnlockLevelsButton;
	public string Level;
	public float TS;
	public Transform RestartPause;
	public Transform Player;
	public Transform LoadMenu;
	public bool wait;
	public Transform MenuPause;
	public Transform Pause;
	public Transform PauseButton;
	public Transform PlayMenu;
	public Transform Image1;
	public Transform Image2;
	public Transform Image3;
	public Transform Image4;
	public Transform Image5;
	public Transform muziek;
	public Transform o;
	public float velocity = 0.0F;
	public float smoothTime = 0.3F;
	public bool pause = false;
	public bool MenuShow = false;
	
	// Use this for initialization
	
	public virtual void Start () {
		// Time.timeScale is global and outlives scene loads. A level restarted or left from the
		// pause menu would otherwise start frozen at 0.
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	
	public virtual void Update () {
		// kh is always true, so comparing with it just tests the flag.
		bool kh = true;
		// Escape toggles pause: the resume check is an else, so it cannot undo a pause made in the
		// same frame. Both Escape checks need an object tagged "LevelEnd" with LevelAdvance, found
		// anew each frame. Once its End is set, or while the shop is open, Escape does not toggle pause.
		if (!MenuShow && !((LevelAdvance) GameObject.FindGameObjectWithTag("LevelEnd").GetComponent(typeof(LevelAdvance))).End	&& !pause && Input.GetKeyDown(KeyCode.Escape)) {
			pause = true;
			{
				Vector3 temp35_7 = ((Component)Image1).transform.position;
				float temp36_9 = 300;
				// Only z changes here: the five images go to 300 while paused and back to 0 on
				// resume.
				temp35_7.z = (float)temp36_9;
				((Component)Image1).transform.position = temp35_7;
			};
			{
				Vector3 temp37_7 = ((Component)Image2).transform.position;
				float temp38_9 = 300;
				temp37_7.z = (float)temp38_9;
				((Component)Image2).transform.position = temp37_7;
			};
			{
				Vector3 temp39_7 = ((Component)Image3).transform.position;
				float temp40_9 = 300;
				temp39_7.z = (float)temp40_9;
				((Component)Image3).transform.position = temp39_7;
			};
			{
				Vector3 temp41_7 = ((Component)Image4).transform.position;
				float temp42_9 = 300;
				temp41_7.z = (float)temp42_9;
				((Component)Image4).transform.position = temp41_7;
			};
			{
				Vector3 temp43_7 = ((Component)Image5).transform.position;
				float temp44_9 = 300;
				temp43_7.z = (float)temp44_9;
				((Component)Image5).transform.position = temp43_7;
			};
			// Pausing by tap saves the same three keys, so keep both save blocks in step.
			PlayerPrefs.SetInt("Coins", ((Coins) ((Component)Player).GetComponent(typeof(Coins))).j);
			PlayerPrefs.SetInt("Bullets", ((Bullets) ((Component)Player).GetComponent(typeof(Bullets))).i);
			PlayerPrefs.SetInt("Point2", ((PointsAndStars) ((Component)Player).GetComponent(typeof(PointsAndStars))).Points);
		}
		else if (!MenuShow && !((LevelAdvance) GameObject.FindGameObjectWithTag("LevelEnd").GetComponent(typeof(LevelAdvance))).End	&& pause == kh && Input.GetKeyDown(KeyCode.Escape)) {
			pause = false;
			{
				Vector3 temp45_7 = ((Component)Image1).transform.position;
				float temp46_9 = 0;
				temp45_7.z = (float)temp46_9;
				((Component)Image1).transform.position = temp45_7;
			};
			{
				Vector3 temp47_7 = ((Component)Image2).transform.position;
				float temp48_9 = 0;
				temp47_7.z = (float)temp48_9;
				((Component)Image2).transform.position = temp47_7;
			};
			{
				Vector3 temp49_7 = ((Component)Image3).transform.position;
				float temp50_9 = 0;
				temp49_7.z = (float)temp50_9;
				((Component)Image3).transform.position = temp49_7;
			};
			{
				Vector3 temp51_7 = ((Component)Image4).transform.position;
				float temp52_9 = 0;
				temp51_7.z = (float)temp52_9;
				((Component)Image4).transform.position = temp51_7;
			};
			{
				Vector3 temp53_7 = ((Component)Image5).transform.position;
				float temp54_9 = 0;
				temp53_7.z = (float)temp54_9;
				((Component)Image5).transform.position = temp53_7;
			};
		}
		// This comes after both pause checks, so an Escape that closes the shop cannot also toggle
		// pause in the same frame. MenuShow was still true when those checks ran.
		if (MenuShow == kh && Input.GetKeyDown(KeyCode.Escape)) {
			{
				Vector3 temp55_7 = ((Component)ShopMenu).transform.position;
				float temp56_9 = ((Component)this).transform.position.y + 30;
				temp55_7.y = (float)temp56_9;
				((Component)ShopMenu).transform.position = temp55_7;
			};
			MenuShow = false;
		}
		Ray cast = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Buttons are matched through a 3D physics raycast, so each one needs a 3D collider. Only
		// the nearest hit counts.
		if (Input.GetMouseButtonDown(0) && Physics.Raycast(cast, out hit, Mathf.Infinity)) {
			if (((Component)hit.collider).transform == PauseButton) {
				pause = true;
				{
					Vector3 temp57_9 = ((Component)Image1).transform.position;
					float temp58_11 = 300;
					temp57_9.z = (float)temp58_11;
					((Component)Image1).transform.position = temp57_9;
				};
				{
					Vector3 temp59_9 = ((Component)Image2).transform.position;
					float temp60_11 = 300;
					temp59_9.z = (float)temp60_11;
					((Component)Image2).transform.position = temp59_9;
				};
				{
					Vector3 temp61_9 = ((Component)Image3).transform.position;
					float temp62_11 = 300;
					temp61_9.z = (float)temp62_11;
					((Component)Image3).transform.position = temp61_9;
				};
				{
					Vector3 temp63_9 = ((Component)Image4).transform.position;
					float temp64_11 = 300;
					temp63_9.z = (float)temp64_11;
					((Component)Image4).transform.position = temp63_9;
				};
				{
					Vector3 temp65_9 = ((Component)Image5).transform.position;
					float temp66_11 = 300;
					temp65_9.z = (float)temp66_11;
					((Component)Image5).transform.position = temp65_9;
				};
				PlayerPrefs.SetInt("Coins", ((Coins) ((Component)Player).GetComponent(typeof(Coins))).j);
				PlayerPrefs.SetInt("Bullets", ((Bullets) ((Component)Player).GetComponent(typeof(Bullets))).i);
				PlayerPrefs.SetInt("Point2", ((PointsAndStars) ((Component)Player).GetComponent(typeof(PointsAndStars))).Points);
			}
			if (((Component)hit.collider).transform == PlayMenu) {
				pause = false;
				{
					Vector3 temp67_9 = ((Component)Image1).transform.position;
					float temp68_11 = 0;
					temp67_9.z = (float)temp68_11;
					((Component)Image1).transform.position = temp67_9;
				};
				{
					Vector3 temp69_9 = ((Component)Image2).transform.position;
					float temp70_11 = 0;
					temp69_9.z = (float)temp70_11;
					((Component)Image2).transform.position = temp69_9;
				};
				{
					Vector3 temp71_9 = ((Component)Image3).transform.position;
					float temp72_11 = 0;
					temp71_9.z = (float)temp72_11;
					((Component)Image3).transform.position = temp71_9;
				};
				{
					Vector3 temp73_9 = ((Component)Image4).transform.position;
					float temp74_11 = 0;
					temp73_9.z = (float)temp74_11;
					((Component)Image4).transform.position = temp73_9;
				};
				{
					Vector3 temp75_9 = ((Component)Image5).transform.position;
					float temp76_11 = 0;
					temp75_9.z = (float)temp76_11;
					((Component)Image5).transform.position = temp75_9;
				};
			}
			if (((Component)hit.collider).transform == MenuPause) {
				PlayerPrefs.SetInt("spawnPoint", 0);
				// Star keys join the number to Level, e.g. Level "4" gives "Star14" to "Star34".
				// Quitting discards the stars won in this attempt.
				PlayerPrefs.SetInt(("Star1" + Level), 0);
				PlayerPrefs.SetInt(("Star2" + Level), 0);
				PlayerPrefs.SetInt(("Star3" + Level), 0);
				Application.LoadLevel("MainMenu");
				// LoadLevel does not stop this Update, so the code below still moves LoadMenu into
				// view this frame.
				wait = true;
			}
			// Only this check and the shop buttons form an else-if chain. The checks above are
			// tested independently.
			if (((Component)hit.collider).transform == RestartPause) {
				PlayerPrefs.SetInt("spawnPoint", 0);
				PlayerPrefs.SetInt(("Star1" + Level), 0);
				PlayerPrefs.SetInt(("Star2" + Level), 0);
				PlayerPrefs.SetInt(("Star3" + Level), 0);
				PlayerPrefs.SetInt("spawnPoint", 0);
				Application.LoadLevel(Application.loadedLevel);
				wait = true;
			}
			else if (((Component)hit.collider).transform == ShopButton) {
				{
					Vector3 temp77_9 = ((Component)ShopMenu).transform.position;
					float temp78_11 = ((Component)this).transform.position.y;
					temp77_9.y = (float)temp78_11;
					((Component)ShopMenu).transform.position = temp77_9;
				};
				MenuShow = true;
			}
			else if (((Component)hit.collider).transform == ShopButtonBack) {
				// Lives are saved under "Life2" only when leaving the shop, not on pause.
				PlayerPrefs.SetInt("Life2", ((Lives) ((Component)Player).GetComponent(typeof(Lives))).l);
				{
					Vector3 temp79_9 = ((Component)ShopMenu).transform.position;
					float temp80_11 = ((Component)this).transform.position.y + 30;
					temp79_9.y = (float)temp80_11;
					((Component)ShopMenu).transform.position = temp79_9;
				};
				MenuShow = false;
			}
			// Every purchase button needs an object tagged "InAppScript" with InAppBuy, looked up
			// on each click.
			if (((Component)hit.collider).transform == Buy5LivesButton) ((InAppBuy) GameObject.FindGameObjectWithTag("InAppScript").GetComponent(typeof(InAppBuy))).Buy5ExtraLives();
			if (((Component)hit.collider).transform == Buy10LivesButton) ((InAppBuy) GameObject.FindGameObjectWithTag("InAppScript").GetComponent(typeof(InAppBuy))).Buy10ExtraLives();
			if (((Component)hit.collider).transform == Buy20LivesButton) ((InAppBuy) GameObject.FindGameObjectWithTag("InAppScript").GetComponent(typeof(InAppBuy))).Buy20ExtraLives();
			if (((Component)hit.collider).transform == Buy50LivesButton) ((InAppBuy) GameObject.FindGameObjectWithTag("InAppScript").GetComponent(typeof(InAppBuy))).Buy50ExtraLives();
			if (((Component)hit.collider).transform == BuyNoAddsButton2) ((InAppBuy) GameObject.FindGameObjectWithTag("InAppScript").GetComponent(typeof(InAppBuy))).RemoveAdds();
			if (((Component)hit.collider).transform == BuyUnlockLevelsButton) ((InAppBuy) GameObject.FindGameObjectWithTag("InAppScript").GetComponent(typeof(InAppBuy))).BuyUnlockLevels();
		}
		if (pause == kh) {
			{
				Vector3 temp85_5 = ((Component)o).transform.position;
				float temp86_7 = ((Component)this).transform.position.x;
				temp85_5.x = (float)temp86_7;
				((Component)o).transform.position = temp85_5;
			};
			{
				Vector3 temp87_5 = ((Component)o).transform.position;
				// Both SmoothDamp calls share velocity, so reversing mid-slide carries the current
				// speed into the new direction. smoothTime 0.3 is roughly the time to arrive.
				float temp88_7 = Mathf.SmoothDamp(((Component)o).transform.position.y, ((Component)this).transform.position.y, ref velocity, smoothTime);
				temp87_5.y = (float)temp88_7;
				((Component)o).transform.position = temp87_5;
			};
			((Component)muziek).audio.Pause();
			// Time is frozen only once the overlay has eased below y 8.1. With timeScale 0,
			// deltaTime is 0, so SmoothDamp could no longer move the overlay.
			if (((Component)o).transform.position.y < 8.1f) Time.timeScale = 0;
		}
		if (!pause) {
			{
				Vector3 temp89_5 = ((Component)o).transform.position;
				float temp90_7 = ((Component)this).transform.position.x;
				temp89_5.x = (float)temp90_7;
				((Component)o).transform.position = temp89_5;
			};
			{
				Vector3 temp91_5 = ((Component)o).transform.position;
				// The hidden overlay parks 30 units above this transform. The shop menu uses the
				// same offset when closed.
				float temp92_7 = Mathf.SmoothDamp(((Component)o).transform.position.y, ((Component)this).transform.position.y + 30, ref velocity, smoothTime);
				temp91_5.y = (float)temp92_7;
				((Component)o).transform.position = temp91_5;
			};
			// This runs on every unpaused frame, so music that stops for any reason is started
			// again.
			if (! ((Component)muziek).audio.isPlaying) ((Component)muziek).audio.Play();
			// Resuming must set timeScale back to 1 while the overlay is still low. Otherwise
			// deltaTime stays 0 and SmoothDamp could never lift it away.
			if (((Component)o).transform.position.y < 8.1f) Time.timeScale = 1;
		}
		if (wait == kh) {
			{
				Vector3 temp93_5 = ((Component)LoadMenu).transform.position;
				float temp94_7 = ((Component)this).transform.position.x;
				temp93_5.x = (float)temp94_7;
				((Component)LoadMenu).transform.position = temp93_5;
			};
			{
				Vector3 temp95_5 = ((Component)LoadMenu).transform.position;
				float temp96_7 = ((Component)this).transform.position.y;
				temp95_5.y = (float)temp96_7;
				((Component)LoadMenu).transform.position = temp95_5;
			};
		}
	}
}
