/*
 * Runs the in-level pause overlay, the shop panel and the pause-screen buttons. Each frame, Update
 * reads Escape and left clicks, raycasting clicks against button colliders, and sets the pause and
 * MenuShow flags. Later in the same frame it slides the overlay o toward this object's height or
 * 30 units above it, pauses or resumes the music, and sets Time.timeScale once o is below y 8.1.
 * Player must carry Coins, Bullets, PointsAndStars and Lives. Objects tagged "LevelEnd" and
 * "InAppScript" must exist when their lookups run.
 */
using UnityEngine;

[System.Serializable]
public class PauseMenu : MonoBehaviour {

	/// <summary>
	/// Result of the latest click raycast; it is only read right after a raycast that hit
	/// something.
	/// </summary>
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
	/// <summary>
	/// Suffix for this level's star keys, giving for example "Star1" + Level.
	/// </summary>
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
	/// <summary>
	/// SmoothDamp's running speed for o, shared by the pause and resume slides so switching
	/// direction keeps o's momentum.
	/// </summary>
	public float velocity = 0.0F;
	public float smoothTime = 0.3F;
	/// <summary>
	/// Set by Escape or the PauseButton and cleared by Escape or PlayMenu; it picks which slide
	/// block runs at the end of Update.
	/// </summary>
	public bool pause = false;
	/// <summary>
	/// True while the shop panel is lowered, which blocks the Escape pause toggle.
	/// </summary>
	public bool MenuShow = false;
	
	// Use this for initialization
	
	public virtual void Start () {
		// Time.timeScale is global and survives scene loads, and the menu and restart buttons can
		// load a scene while it is 0, so it is reset here.
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	
	public virtual void Update () {
		// Escape toggles pause: the resume check is an else, so it cannot undo a pause made in the
		// same frame. Both Escape checks need an object tagged "LevelEnd" with LevelAdvance, found
		// anew each frame. Once its End is set, or while the shop is open, Escape does not toggle pause.
		if (!MenuShow && !((LevelAdvance) GameObject.FindGameObjectWithTag("LevelEnd").GetComponent(typeof(LevelAdvance))).End	&& !pause && Input.GetKeyDown(KeyCode.Escape)) {
			pause = true;
			{
				Vector3 position = Image1.transform.position;
				position.z = 300;
				Image1.transform.position = position;
			}
			{
				Vector3 position = Image2.transform.position;
				position.z = 300;
				Image2.transform.position = position;
			}
			{
				Vector3 position = Image3.transform.position;
				position.z = 300;
				Image3.transform.position = position;
			}
			{
				Vector3 position = Image4.transform.position;
				position.z = 300;
				Image4.transform.position = position;
			}
			{
				Vector3 position = Image5.transform.position;
				position.z = 300;
				Image5.transform.position = position;
			}
			// Both pause routes record these three counters at the moment of pausing; resuming
			// writes nothing.
			PlayerPrefs.SetInt("Coins", ((Coins) Player.GetComponent(typeof(Coins))).j);
			PlayerPrefs.SetInt("Bullets", ((Bullets) Player.GetComponent(typeof(Bullets))).i);
			PlayerPrefs.SetInt("Point2", ((PointsAndStars) Player.GetComponent(typeof(PointsAndStars))).Points);
		}
		else if (!MenuShow && !((LevelAdvance) GameObject.FindGameObjectWithTag("LevelEnd").GetComponent(typeof(LevelAdvance))).End	&& pause && Input.GetKeyDown(KeyCode.Escape)) {
			pause = false;
			{
				Vector3 position = Image1.transform.position;
				position.z = 0;
				Image1.transform.position = position;
			}
			{
				Vector3 position = Image2.transform.position;
				position.z = 0;
				Image2.transform.position = position;
			}
			{
				Vector3 position = Image3.transform.position;
				position.z = 0;
				Image3.transform.position = position;
			}
			{
				Vector3 position = Image4.transform.position;
				position.z = 0;
				Image4.transform.position = position;
			}
			{
				Vector3 position = Image5.transform.position;
				position.z = 0;
				Image5.transform.position = position;
			}
		}
		// Runs after the pause checks, which already saw MenuShow as true, so this Escape press
		// only closes the shop and does not also toggle pause.
		if (MenuShow && Input.GetKeyDown(KeyCode.Escape)) {
			{
				Vector3 position = ShopMenu.transform.position;
				position.y = this.transform.position.y + 30;
				ShopMenu.transform.position = position;
			}
			MenuShow = false;
		}
		// The button checks below are separate ifs, but a hit has only one transform, so one click
		// matches at most one button.
		Ray cast = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonDown(0) && Physics.Raycast(cast, out hit, Mathf.Infinity)) {
			// Same pause as Escape, but without the LevelEnd check, so clicking can pause even
			// after the level has ended.
			if (hit.collider.transform == PauseButton) {
				pause = true;
				{
					Vector3 position = Image1.transform.position;
					position.z = 300;
					Image1.transform.position = position;
				}
				{
					Vector3 position = Image2.transform.position;
					position.z = 300;
					Image2.transform.position = position;
				}
				{
					Vector3 position = Image3.transform.position;
					position.z = 300;
					Image3.transform.position = position;
				}
				{
					Vector3 position = Image4.transform.position;
					position.z = 300;
					Image4.transform.position = position;
				}
				{
					Vector3 position = Image5.transform.position;
					position.z = 300;
					Image5.transform.position = position;
				}
				PlayerPrefs.SetInt("Coins", ((Coins) Player.GetComponent(typeof(Coins))).j);
				PlayerPrefs.SetInt("Bullets", ((Bullets) Player.GetComponent(typeof(Bullets))).i);
				PlayerPrefs.SetInt("Point2", ((PointsAndStars) Player.GetComponent(typeof(PointsAndStars))).Points);
			}
			if (hit.collider.transform == PlayMenu) {
				pause = false;
				{
					Vector3 position = Image1.transform.position;
					position.z = 0;
					Image1.transform.position = position;
				}
				{
					Vector3 position = Image2.transform.position;
					position.z = 0;
					Image2.transform.position = position;
				}
				{
					Vector3 position = Image3.transform.position;
					position.z = 0;
					Image3.transform.position = position;
				}
				{
					Vector3 position = Image4.transform.position;
					position.z = 0;
					Image4.transform.position = position;
				}
				{
					Vector3 position = Image5.transform.position;
					position.z = 0;
					Image5.transform.position = position;
				}
			}
			// Clears the spawn point and this level's three star keys before going to the main
			// menu. The rest of this Update still runs after the call, so wait moves LoadMenu into
			// view.
			if (hit.collider.transform == MenuPause) {
				PlayerPrefs.SetInt("spawnPoint", 0);
				PlayerPrefs.SetInt(("Star1" + Level), 0);
				PlayerPrefs.SetInt(("Star2" + Level), 0);
				PlayerPrefs.SetInt(("Star3" + Level), 0);
				Application.LoadLevel("MainMenu");
				wait = true;
			}
			if (hit.collider.transform == RestartPause) {
				PlayerPrefs.SetInt("spawnPoint", 0);
				PlayerPrefs.SetInt(("Star1" + Level), 0);
				PlayerPrefs.SetInt(("Star2" + Level), 0);
				PlayerPrefs.SetInt(("Star3" + Level), 0);
				PlayerPrefs.SetInt("spawnPoint", 0);
				// Reloads the current scene by index after the same resets.
				Application.LoadLevel(Application.loadedLevel);
				wait = true;
			}
			else if (hit.collider.transform == ShopButton) {
				{
					Vector3 position = ShopMenu.transform.position;
					// Lowering the shop puts it at this object's height; the hidden position is 30
					// units above.
					position.y = this.transform.position.y;
					ShopMenu.transform.position = position;
				}
				MenuShow = true;
			}
			else if (hit.collider.transform == ShopButtonBack) {
				// Only this back button saves Lives.l to "Life2"; closing the shop with Escape
				// skips the save.
				PlayerPrefs.SetInt("Life2", ((Lives) Player.GetComponent(typeof(Lives))).l);
				{
					Vector3 position = ShopMenu.transform.position;
					position.y = this.transform.position.y + 30;
					ShopMenu.transform.position = position;
				}
				MenuShow = false;
			}
			// Each purchase button looks up InAppBuy on the "InAppScript" object at click time
			// rather than caching it.
			if (hit.collider.transform == Buy5LivesButton) ((InAppBuy) GameObject.FindGameObjectWithTag("InAppScript").GetComponent(typeof(InAppBuy))).Buy5ExtraLives();
			if (hit.collider.transform == Buy10LivesButton) ((InAppBuy) GameObject.FindGameObjectWithTag("InAppScript").GetComponent(typeof(InAppBuy))).Buy10ExtraLives();
			if (hit.collider.transform == Buy20LivesButton) ((InAppBuy) GameObject.FindGameObjectWithTag("InAppScript").GetComponent(typeof(InAppBuy))).Buy20ExtraLives();
			if (hit.collider.transform == Buy50LivesButton) ((InAppBuy) GameObject.FindGameObjectWithTag("InAppScript").GetComponent(typeof(InAppBuy))).Buy50ExtraLives();
			if (hit.collider.transform == BuyNoAddsButton2) ((InAppBuy) GameObject.FindGameObjectWithTag("InAppScript").GetComponent(typeof(InAppBuy))).RemoveAdds();
			if (hit.collider.transform == BuyUnlockLevelsButton) ((InAppBuy) GameObject.FindGameObjectWithTag("InAppScript").GetComponent(typeof(InAppBuy))).BuyUnlockLevels();
		}
		if (pause) {
			{
				Vector3 position = o.transform.position;
				// Keeps o lined up horizontally with this object before easing its height.
				position.x = this.transform.position.x;
				o.transform.position = position;
			}
			{
				Vector3 position = o.transform.position;
				// With the default smoothTime of 0.3, o takes about 0.3 seconds to settle onto
				// this object's height.
				position.y = Mathf.SmoothDamp(o.transform.position.y, this.transform.position.y, ref velocity, smoothTime);
				o.transform.position = position;
			}
			muziek.audio.Pause();
			// Time freezes only once o has slid below 8.1, so the slide is visible first. At
			// timeScale 0, SmoothDamp's default scaled deltaTime is 0, so o stays where it is
			// until time runs again.
			if (o.transform.position.y < 8.1f) Time.timeScale = 0;
		}
		if (!pause) {
			{
				Vector3 position = o.transform.position;
				position.x = this.transform.position.x;
				o.transform.position = position;
			}
			{
				Vector3 position = o.transform.position;
				// Resuming eases o back up to 30 units above this object.
				position.y = Mathf.SmoothDamp(o.transform.position.y, this.transform.position.y + 30, ref velocity, smoothTime);
				o.transform.position = position;
			}
			if (! muziek.audio.isPlaying) muziek.audio.Play();
			// If o is still below 8.1 when resuming, time restarts on the first frame and o then
			// rises.
			if (o.transform.position.y < 8.1f) Time.timeScale = 1;
		}
		if (wait) {
			{
				// Once a scene load has started, LoadMenu is pinned to this object's x and y every
				// frame.
				Vector3 position = LoadMenu.transform.position;
				position.x = this.transform.position.x;
				LoadMenu.transform.position = position;
			}
			{
				Vector3 position = LoadMenu.transform.position;
				position.y = this.transform.position.y;
				LoadMenu.transform.position = position;
			}
		}
	}
}
