/*
 * Drives a paged main menu. Each frame it turns Escape and mouse presses on colliders into panel
 * moves, in-app purchase calls, PlayerPrefs flags and a pending level choice, then reads the first
 * touch to tell taps from horizontal swipes. A press on a level collider only stores levelNaam and
 * sets canLoad; the scene loads later, when a touch ends close to where it began. The page index
 * counter stays between 1 and 5 and selects one of Menu0 to Menu4, and while no finger is down the
 * object eases its x toward that page. Side panels are shown by moving them onto this object's x
 * and y and hidden by moving them 30 units above it, with MenuShow and ShopShow recording which
 * one is open.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenuTouch : MonoBehaviour
{
    /// <summary>
    /// Holds the result of the last raycast. Update writes it on every mouse press and reads only
    /// its collider.
    /// </summary>
    public RaycastHit hit;
    public Transform Image1;
    /// <summary>
    /// Lives count, read from the PlayerPrefs key Life2 in Start and written back there when the
    /// Facebook reward is granted.
    /// </summary>
    public int Lives;
    public Transform InAppScript;
    public Transform Image2;
    public Transform Image3;
    /// <summary>
    /// Scene name chosen by the last level press. Only the tap test on touch end reads it.
    /// </summary>
    public string levelNaam;
    public Transform PlayButton;
    public Transform Buy5LivesButton;
    public Transform Buy10LivesButton;
    public Transform Buy20LivesButton;
    public Transform Buy50LivesButton;
    public Transform BuyNoAddsButton;
    public Transform BuyNoAddsButton2;
    public Transform BuyUnlockLevelsButton;
    public Transform RestorePurchases;
    /// <summary>
    /// Set by a level press or the Play press. Cleared by a press on any unlisted collider and by
    /// the Play jump. A tap loads levelNaam only while this is true.
    /// </summary>
    public bool canLoad;
    /// <summary>
    /// Set once a scene load has been started. From then on LoadMenu is held over this object every
    /// frame.
    /// </summary>
    public bool wait;
    /// <summary>
    /// Marks a pending Play press. It blocks the tap test from loading and is cleared by the page 2
    /// block.
    /// </summary>
    public bool play;
    public Transform LoadMenu;
    public Transform SetMenu;
    public Transform ExitMenu;
    public Transform CancelButton;
    public Transform YesButton;
    public Transform ShopMenu;
    public Transform FacebookButton;
    public Transform SoundMute;
    public Transform SoundPlay;
    public Transform Developer;
    public Transform TwitterButton;
    public Transform SettingsButton;
    public Transform SettingsButtonBack;
    public Transform ShopButton;
    public Transform ShopButtonBack;
    public Transform Level11;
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
    /// <summary>
    /// SmoothDamp's running velocity, shared by all five page blocks. Only one of them runs per
    /// frame because counter has a single value.
    /// </summary>
    public float velocity;
    public float smoothTime;
    public Transform Menu0;
    public Transform Menu1;
    public Transform Menu2;
    public Transform Menu3;
    public Transform Menu4;
    /// <summary>
    /// Scales the raw horizontal swipe distance in pixels before it is compared with the
    /// screen-width thresholds.
    /// </summary>
    public float speed;
    /// <summary>
    /// True on any frame with at least one touch. Page easing only runs while it is false, so
    /// easing never pulls against a dragging finger.
    /// </summary>
    public bool aanraak;
    /// <summary>
    /// Page index from 1 to 5, mapped to Menu0 through Menu4. Swipes move it by one step at a time.
    /// </summary>
    public int counter;
    /// <summary>
    /// Screen position where the first touch began, kept between frames for the tap and swipe
    /// tests.
    /// </summary>
    public Vector2 beginpositie;
    public float touchStartTime;
    public Transform Audio1;
    /// <summary>
    /// True while the settings panel is shown. It routes Escape to close that panel instead of
    /// opening the exit panel.
    /// </summary>
    public bool MenuShow;
    public bool ShopShow;
    
    /// <summary>
    /// Defaults: swipes are scaled by 0.1 and the menu starts on page 1, where touch handling stays
    /// off until counter exceeds 1.
    /// </summary>
    public MainMenuTouch() {
		speed = 0.1f;
		counter = 1;
	}

	public  virtual void Start()
	{
        // Resets timeScale to 1, because SmoothDamp uses Time.deltaTime by default and would stop
        // easing if timeScale were 0.
        Time.timeScale = 1;
    
        Lives = PlayerPrefs.GetInt("Life2"); //laad hoeveelheid levens       
        // Music starts only when the mute flag is 0. Any other stored value leaves it silent here.
        if (PlayerPrefs.GetInt("AudioIsMuted") == 0)
            Audio1.audio.Play();
        
	}
	
	/// <summary>
	/// Order matters. Escape and the flag-driven visuals run first, then mouse presses, then the
	/// touch tap and swipe tests, then the Play jump, page easing, finger drag and the loading
	/// panel.
	/// </summary>
	public virtual void Update()
	{
    
    
        // With neither panel open, Escape moves ExitMenu onto this object. When a panel is open,
        // Escape closes that panel instead, because the checks below see the flags before they
        // change.
        if ((MenuShow == false) && (ShopShow == false) && (Input.GetKeyDown(KeyCode.Escape)))
        {
            Vector3 pos = ExitMenu.position;
            pos.x = transform.position.x;
            ExitMenu.position = pos;
            pos = ExitMenu.position;
            pos.y = transform.position.y;
            ExitMenu.position = pos;
        }
    
        // Escape closes settings by parking SetMenu 30 units above. The exit panel cannot open on
        // the same press, because the block above already saw MenuShow as true.
        if (MenuShow && Input.GetKeyDown(KeyCode.Escape))
        {
            Vector3 pos = SetMenu.position;
            pos.x = transform.position.x;
            SetMenu.position = pos;
            pos = SetMenu.position;
            pos.y = transform.position.y + 30;
            SetMenu.position = pos;
            MenuShow = false;
        }
    
        if (ShopShow && Input.GetKeyDown(KeyCode.Escape))
        {
            Vector3 pos = ShopMenu.position;
            pos.x = transform.position.x;
            ShopMenu.position = pos;
            pos = ShopMenu.position;
            pos.y = transform.position.y + 30;
            ShopMenu.position = pos;
            ShopShow = false;
        }
    
        // Once the Facebook reward is claimed, Image3 is pushed to z 30. This is reapplied every
        // frame.
        if (PlayerPrefs.GetInt("FacebookLives") == 1)
        {
            Vector3 pos = Image3.transform.position;
            pos.z = 30;
            Image3.transform.position = pos;
        }
    
    
        // Mute state is reapplied every frame from the pref. Image1 and Image2 swap between z 2.4
        // and z 30, so exactly one sits at each depth. A stored value other than 0 or 1 changes
        // nothing.
        if (PlayerPrefs.GetInt("AudioIsMuted") == 1)
        {
            AudioListener.pause = true;
            Vector3 pos1 = Image1.transform.position;
            pos1.z = 30;
            Image1.transform.position = pos1;
            Vector3 pos2 = Image2.transform.position;
            pos2.z = 2.4f;
            Image2.transform.position = pos2;
        }
    
        if (PlayerPrefs.GetInt("AudioIsMuted") == 0)
        {
            AudioListener.pause = false;
            Vector3 pos1 = Image1.transform.position;
            pos1.z = 2.4f;
            Image1.transform.position = pos1;
            Vector3 pos2 = Image2.transform.position;
            pos2.z = 30;
            Image2.transform.position = pos2;
        }
    
        // The ray passes from Camera.main through the mouse position. On touch devices Unity
        // reports the first touch as the mouse.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
    
        // Only the frame of the press counts. The chain stops at the first branch whose transform
        // equals the hit collider's transform.
        if ((Input.GetMouseButtonDown(0)) && (Physics.Raycast(ray, out hit, float.PositiveInfinity)))
        {
            if (hit.collider.transform == FacebookButton)
            {
                Application.OpenURL ("http://www.facebook.com/pages/Example-Game/100000000000000");
                // The reward is granted once only. For example, with Lives at 3 the press stores 8
                // under Life2 and sets the flag to 1, so later presses just open the page.
                if (PlayerPrefs.GetInt ("FacebookLives") == 0) {
                    Lives = Lives + 5;
                    PlayerPrefs.SetInt ("Life2", Lives);
                    PlayerPrefs.SetInt ("FacebookLives", 1);
                }
            }
            else if (hit.collider.transform == CancelButton)
            {
                Vector3 pos = ExitMenu.position;
                pos.x = transform.position.x;
                ExitMenu.position = pos;
                pos = ExitMenu.position;
                pos.y = transform.position.y + 30;
                ExitMenu.position = pos;
            }
            else if (hit.collider.transform == YesButton)
            {
                Application.Quit();
            }
            else if (hit.collider.transform == PlayButton)
            {
                // play together with canLoad sends the view to page 2 once the finger lifts, and
                // that jump clears both, so this canLoad never triggers a load.
                play = true;
                canLoad = true;
                print("Play");
            }
            else if (hit.collider.transform == TwitterButton)
            {
                Application.OpenURL ("http://www.twitter.com/ExampleGame");
            }
            else if (hit.collider.transform == Buy5LivesButton)
            {
                ((InAppBuy)(InAppScript.GetComponent(typeof(InAppBuy)))).Buy5ExtraLives();
            }
            else if (hit.collider.transform == Buy10LivesButton)
            {
                ((InAppBuy)(InAppScript.GetComponent(typeof(InAppBuy)))).Buy10ExtraLives();
            }
            else if (hit.collider.transform == Buy20LivesButton)
            {
                ((InAppBuy)(InAppScript.GetComponent(typeof(InAppBuy)))).Buy20ExtraLives();
            }
            else if (hit.collider.transform == Buy50LivesButton)
            {
                ((InAppBuy)(InAppScript.GetComponent(typeof(InAppBuy)))).Buy50ExtraLives();
            }
            else if (hit.collider.transform == BuyNoAddsButton)
            {
                ((InAppBuy)(InAppScript.GetComponent(typeof(InAppBuy)))).RemoveAdds();
            }
            else if (hit.collider.transform == BuyNoAddsButton2)
            {
                ((InAppBuy)(InAppScript.GetComponent(typeof(InAppBuy)))).RemoveAdds();
            }
            else if (hit.collider.transform == BuyUnlockLevelsButton)
            {
                ((InAppBuy)(InAppScript.GetComponent(typeof(InAppBuy)))).BuyUnlockLevels();
                // Reloads the current scene right after BuyUnlockLevels returns. Start runs again
                // and rereads Life2.
                Application.LoadLevel(Application.loadedLevel);
            }
            else if (hit.collider.transform == Developer)
            {
                Application.OpenURL ("http://www.studio.example");
            }
            else if (hit.collider.transform == SoundMute)
            {
                // The pref changes here, but the audio blocks above have already run this frame,
                // so the listener pauses and the icons swap on the next frame.
                PlayerPrefs.SetInt ("AudioIsMuted", 1);
            }
            else if (hit.collider.transform == SoundPlay)
            {
                PlayerPrefs.SetInt ("AudioIsMuted", 0);
                // Music restarts at once, while the listener is unpaused by the per-frame check on
                // the next frame.
                Audio1.audio.Play();
            }
            else if (hit.collider.transform == SettingsButton)
            {
                // Shows settings by moving SetMenu onto this object's x and y. The back button and
                // Escape undo this with a y offset of 30.
                Vector3 pos = SetMenu.position;
                pos.x = transform.position.x;
                SetMenu.position = pos;
                pos = SetMenu.position;
                pos.y = transform.position.y;
                SetMenu.position = pos;
                MenuShow = true;
            }
            else if (hit.collider.transform == SettingsButtonBack)
            {
                Vector3 pos = SetMenu.position;
                pos.x = transform.position.x;
                SetMenu.position = pos;
                pos = SetMenu.position;
                pos.y = transform.position.y + 30;
                SetMenu.position = pos;
                MenuShow = false;
            }
            else if (hit.collider.transform == RestorePurchases)
            {
                ((InAppBuy)(InAppScript.GetComponent(typeof(InAppBuy)))).RestorePurchases();
            }
            else if (hit.collider.transform == ShopButton)
            {
                // The shop panel uses the same show and hide placement as settings, tracked by
                // ShopShow.
                Vector3 pos = ShopMenu.position;
                pos.x = transform.position.x;
                ShopMenu.position = pos;
                pos = ShopMenu.position;
                pos.y = transform.position.y;
                ShopMenu.position = pos;
                ShopShow = true;
            }
            else if (hit.collider.transform == ShopButtonBack)
            {
                Vector3 pos = ShopMenu.position;
                pos.x = transform.position.x;
                ShopMenu.position = pos;
                pos = ShopMenu.position;
                pos.y = transform.position.y + 30;
                ShopMenu.position = pos;
                ShopShow = false;
            }
            else if (hit.collider.transform == Level11)
            {
                // Until the starter variant has been loaded, a press of the first level picks it;
                // the tap test below sets the flag when it loads it. After that a press loads the
                // normal level.
                if (PlayerPrefs.GetInt("FirstStart") == 0)
                {
                    levelNaam = "level11Starter"; canLoad = true;
                }
                else if (PlayerPrefs.GetInt("FirstStart") == 1)
                {
                    // A FirstStart value other than 0 or 1 matches neither branch, so the press
                    // leaves levelNaam and canLoad as they were.
                    levelNaam = "level11"; canLoad = true;
                }
            }
            else if (hit.collider.transform == Level12)
            {
                // Every remaining level button follows one pattern: store the scene name and arm
                // canLoad. Nothing loads until the tap test sees the touch end.
                levelNaam = "level12";
                canLoad = true;
            }
            else if (hit.collider.transform == Level13)
            {
                levelNaam = "level13";
                canLoad = true;
            }
            else if (hit.collider.transform == Level14)
            {
                levelNaam = "level14";
                canLoad = true;
            }
            else if (hit.collider.transform == Level15)
            {
                levelNaam = "level15";
                canLoad = true;
            }
            else if (hit.collider.transform == Level16)
            {
                levelNaam = "level16";
                canLoad = true;
            }
            else if (hit.collider.transform == Level17)
            {
                levelNaam = "level17";
                canLoad = true;
            }
            else if (hit.collider.transform == Level21)
            {
                levelNaam = "level21";
                canLoad = true;
            }
            else if (hit.collider.transform == Level22)
            {
                levelNaam = "level22";
                canLoad = true;
            }
            else if (hit.collider.transform == Level23)
            {
                levelNaam = "level23";
                canLoad = true;
            }
            else if (hit.collider.transform == Level24)
            {
                levelNaam = "level24";
                canLoad = true;
            }
            else if (hit.collider.transform == Level25)
            {
                levelNaam = "level25";
                canLoad = true;
            }
            else if (hit.collider.transform == Level26)
            {
                levelNaam = "level26";
                canLoad = true;
            }
            else if (hit.collider.transform == Level27)
            {
                levelNaam = "level27";
                canLoad = true;
            }
            else if (hit.collider.transform == Level31)
            {
                levelNaam = "level31";
                canLoad = true;
            }
            else if (hit.collider.transform == Level32)
            {
                levelNaam = "level32";
                canLoad = true;
            }
            else if (hit.collider.transform == Level33)
            {
                levelNaam = "level33";
                canLoad = true;
            }
            else if (hit.collider.transform == Level34)
            {
                levelNaam = "level34";
                canLoad = true;
            }
            else if (hit.collider.transform == Level35)
            {
                levelNaam = "level35";
                canLoad = true;
            }
            else if (hit.collider.transform == Level36)
            {
                levelNaam = "level36";
                canLoad = true;
            }
            else if (hit.collider.transform == Level37)
            {
                levelNaam = "level37";
                canLoad = true;
            }
            else if (hit.collider.transform == Level41)
            {
                levelNaam = "level41";
                canLoad = true;
            }
            else if (hit.collider.transform == Level42)
            {
                levelNaam = "level42";
                canLoad = true;
            }
            else if (hit.collider.transform == Level43)
            {
                levelNaam = "level43";
                canLoad = true;
            }
            else if (hit.collider.transform == Level44)
            {
                levelNaam = "level44";
                canLoad = true;
            }
            else if (hit.collider.transform == Level45)
            {
                levelNaam = "level45";
                canLoad = true;
            }
            else if (hit.collider.transform == Level46)
            {
                levelNaam = "level46";
                canLoad = true;
            }
            else if (hit.collider.transform == Level47)
            {
                levelNaam = "level47";
                canLoad = true;
            }
            else if (hit.collider.transform == Level51)
            {
                levelNaam = "level51";
                canLoad = true;
            }
            else if (hit.collider.transform == Level52)
            {
                levelNaam = "level52";
                canLoad = true;
            }
            else if (hit.collider.transform == Level53)
            {
                levelNaam = "level53";
                canLoad = true;
            }
            else if (hit.collider.transform == Level54)
            {
                levelNaam = "level54";
                canLoad = true;
            }
            else if (hit.collider.transform == Level55)
            {
                levelNaam = "level55";
                canLoad = true;
            }
            else if (hit.collider.transform == Level56)
            {
                levelNaam = "level56";
                canLoad = true;
            }
            else if (hit.collider.transform == Level57)
            {
                levelNaam = "level57";
                canLoad = true;
            }
            else if (hit.collider.transform == Level61)
            {
                levelNaam = "level61";
                canLoad = true;
            }
            else if (hit.collider.transform == Level62)
            {
                levelNaam = "level62";
                canLoad = true;
            }
            else if (hit.collider.transform == Level63)
            {
                levelNaam = "level63";
                canLoad = true;
            }
            else if (hit.collider.transform == Level64)
            {
                levelNaam = "level64";
                canLoad = true;
            }
            else if (hit.collider.transform == Level65)
            {
                levelNaam = "level65";
                canLoad = true;
            }
            else if (hit.collider.transform == Level66)
            {
                levelNaam = "level66";
                canLoad = true;
            }
            else if (hit.collider.transform == Level67)
            {
                levelNaam = "level67";
                canLoad = true;
            }
            else if (hit.collider.transform == Level71)
            {
                levelNaam = "level71";
                canLoad = true;
            }
            else if (hit.collider.transform == Level72)
            {
                levelNaam = "level72";
                canLoad = true;
            }
            else if (hit.collider.transform == Level73)
            {
                levelNaam = "level73";
                canLoad = true;
            }
            else if (hit.collider.transform == Level74)
            {
                levelNaam = "level74";
                canLoad = true;
            }
            else if (hit.collider.transform == Level75)
            {
                levelNaam = "level75";
                canLoad = true;
            }
            else if (hit.collider.transform == Level76)
            {
                levelNaam = "level76";
                canLoad = true;
            }
            else if (hit.collider.transform == Level77)
            {
                levelNaam = "level77";
                canLoad = true;
            }
            else
            {
                // A press on a collider that matches no button clears the pending choice. A press
                // on empty space hits nothing, skips this whole chain and keeps the choice.
                canLoad = false;
            }
        }
    
        // Requiring counter above 1 turns off taps and swipes on page 1, so the only way off page
        // 1 is the Play jump below.
        if (Input.touchCount > 0 && counter > 1) // Check for at least ONE finger on the screen.
        {
            // Get the first touch finger.
            var touch = Input.touches[0];
    
            // Check if it's the first touch.
            if (Input.GetTouch(0).phase == TouchPhase.Began) // If it began on this frame.
            {
                print("touchbegan");
                // Start recording time and position forTAP check below.
                touchStartTime = Time.time;
                beginpositie = touch.position;
            }
    
                // If it's not the start, check if it ended this frame (and wasn't canceled).
            else if (Input.GetTouch(0).phase == TouchPhase.Ended) // If it was released on this frame.
            {
                // Absolute drift of the touch between start and end, used by the tap test.
                float xDiff = Mathf.Abs(beginpositie.x-touch.position.x);
                float yDiff = Mathf.Abs(beginpositie.y-touch.position.y);
    
                // Screen.width/50 is integer division. At 1000 by 600 the tap must stay within 20
                // px horizontally and 12 px vertically. The play check keeps a Play press from
                // loading.
                if (xDiff < (Screen.width/50) && yDiff < (Screen.height/50) && canLoad && play == false)
                {
                    Application.LoadLevel(""+levelNaam);
                    // FirstStart is set after the load call, so the next Level11 press picks the
                    // normal level. The rest of Update still runs this frame.
                    if (levelNaam == "level11Starter") PlayerPrefs.SetInt("FirstStart", 1);
                    wait = true;
                }
                // && binds tighter than ||. A positive difference means the finger moved left.
                // Example at width 900: width/30 is 30, so with speed 0.1 a flick longer than 300
                // px that ends within 0.2 s advances counter, capped at 5.
                if ((beginpositie.x-touch.position.x)*speed > Screen.width/3 || (beginpositie.x-touch.position.x)*speed > Screen.width/30 && Time.time - touchStartTime < 0.2f)
                {
                    if (counter < 5)
                    {
                        counter++;
                    }
                }
                // Mirror of the test above for rightward swipes. counter steps down but never
                // below 1.
                if ((beginpositie.x-touch.position.x)*speed < -Screen.width/3 || (beginpositie.x-touch.position.x)*speed < -Screen.width/30 && Time.time - touchStartTime < 0.2f)
                {
                    if (counter > 1)
                    {
                        counter--;
                    }
                }
            }
        }
    
        // Any touch, not only the first, counts as a finger down.
        if (Input.touchCount > 0)
        {
            aanraak = true;
        }
        else
        {
            aanraak = false;
        }
    
        // After PlayButton is pressed and no finger is down, jump to page 2. This runs before the
        // page blocks, so the counter == 2 block clears play in the same frame, and this fires
        // only once per press. canLoad is cleared too, so a later tap that hits no level cannot
        // load an empty level name.
        if (canLoad && aanraak == false && play)
        {
            counter = 2;
            canLoad = false;
        }
    
        // Each page block eases only x toward its MenuN target, leaving y and z alone. It waits
        // until every finger is up.
        if (counter == 1 && aanraak == false)
        {
            float targetX = Mathf.SmoothDamp(transform.position.x,Menu0.position.x,ref velocity,smoothTime);
            Vector3 pos = transform.position;
            pos.x = targetX;
            transform.position = pos;
        }
        // Arriving on page 2 also clears play, which ends the Play jump.
        if (counter == 2 && aanraak == false)
        {
            float targetX = Mathf.SmoothDamp(transform.position.x,Menu1.position.x,ref velocity,smoothTime);
            Vector3 pos = transform.position;
            pos.x = targetX;
            transform.position = pos;
            play = false;
        }
        if (counter == 3 && aanraak == false)
        {
            float targetX = Mathf.SmoothDamp(transform.position.x,Menu2.position.x,ref velocity,smoothTime);
            Vector3 pos = transform.position;
            pos.x = targetX;
            transform.position = pos;
        }
        if (counter == 4 && aanraak == false)
        {
            float targetX = Mathf.SmoothDamp(transform.position.x,Menu3.position.x,ref velocity,smoothTime);
            Vector3 pos = transform.position;
            pos.x = targetX;
            transform.position = pos;
        }
        if (counter == 5 && aanraak == false)
        {
            float targetX = Mathf.SmoothDamp(transform.position.x,Menu4.position.x,ref velocity,smoothTime);
            Vector3 pos = transform.position;
            pos.x = targetX;
            transform.position = pos;
        }
    
        if (Input.touchCount > 0) // Check for at least ONE finger on the screen.
        {
            // Drags move the object opposite the finger's x movement, only off page 1. Example at
            // width 800: a delta of 40 px translates by -1.6 units along local x, so a full-width
            // drag covers 32 units.
            if (Input.GetTouch(0).phase == TouchPhase.Moved && counter > 1) // Check if the finger is moved.
            {
                Vector2 deltaPos = Input.GetTouch(0).deltaPosition;
                print("touchOn");
                transform.Translate((-deltaPos.x)*32/Screen.width, 0, 0);
            }
    
        }
    
        // After a load starts, LoadMenu follows this object's x and y each frame so it stays in
        // view while the menu keeps easing.
        if (wait)
        {
            Vector3 pos = LoadMenu.position;
            pos.x = transform.position.x;
            LoadMenu.position = pos;
    
            pos = LoadMenu.position;
            pos.y = transform.position.y;
            LoadMenu.position = pos;
        }
    }
}
