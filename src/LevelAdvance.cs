/*
 * Runs the end-of-level flow. The first entry by a Player-tagged collider freezes the run, saves
 * coins, bullets and points to PlayerPrefs and marks the level finished. Each frame, Update shows
 * or hides menu objects by moving them along z or y, and sends mouse clicks found by a main-camera
 * raycast to level loads, the shop panel or InAppBuy purchases. OnGUI turns the leftover timer
 * into points one unit per call, and the level-loading buttons stay dead until that count is zero.
 * The wait flag, set by every level load here, keeps the loading cover in view and hides the score
 * labels.
 */
using UnityEngine;

public class LevelAdvance : MonoBehaviour
{
    public string Level;
    public string Levels;

    /// <summary>
    /// Reused to hold the raycast result for each click.
    /// </summary>
    private RaycastHit hit;

    public Transform Buy5LivesButton;
    public Transform Buy10LivesButton;
    public Transform Buy20LivesButton;
    public Transform Buy50LivesButton;

    public Transform ShopButton;
    public Transform ShopButtonBack;
    public Transform ShopMenu;

    public Transform BuyNoAddsButton2;
    public Transform BuyUnlockLevelsButton;

    public AudioClip VoiceClip;
    public Transform LevelAudio;

    public string Level01;
    public string Level02;
    public string Level03;
    public string Level04;
    public string Level05;
    public string Level06;
    public string Level07;

    public Transform NextCover;

    public GUIStyle style;
    public GUIStyle style2;
    public Transform LoadMenu;
    public bool wait;

    public Transform Tijd;
    public float TS;

    public Transform RestartPause;
    public Transform Player;
    public Transform MenuPause;
    public Transform Pause;
    public Transform PauseButton;

    public Transform NextMenu;

    public Transform Image1;
    public Transform Image2;
    public Transform Image3;
    public Transform Image4;
    public Transform Image5;

    public float velocity;
    public Transform Punten;
    public Transform EndMenu;
    public float smoothTime = 0.3f;

    public bool pause;
    public bool End;
    public bool MenuShow;

    /// <summary>
    /// Set from the Timer when the level is finished, truncated to whole units, then counted down
    /// by OnGUI; the NextMenu, MenuPause and RestartPause buttons ignore clicks while it is above
    /// zero.
    /// </summary>
    public int timeRemain;
    /// <summary>
    /// Reference resolution for OnGUI scaling, so label rectangles are written in 2048x1536
    /// coordinates.
    /// </summary>
    public float native_width = 2048;
    public float native_height = 1536;

    void Start()
    {
        TS = Time.timeScale;
    }

    void Update()
    {
        // Leaving by Escape works only after the level is finished (pause) and while the shop is
        // closed. It clears the spawn point and this level's three star keys before loading
        // MainMenu, the same reset the click buttons below do.
        if (!MenuShow && pause == true && Input.GetKeyDown(KeyCode.Escape))
        {
            PlayerPrefs.SetInt("spawnPoint", 0);
            PlayerPrefs.SetInt("Star1" + Levels, 0);
            PlayerPrefs.SetInt("Star2" + Levels, 0);
            PlayerPrefs.SetInt("Star3" + Levels, 0);
            Application.LoadLevel("MainMenu");
            wait = true;
        }

        // This check runs after the one above, which saw MenuShow still true, so one Escape press
        // only closes the shop. The Lives count is saved to Life2 and the shop is parked 30 units
        // above this object.
        if (MenuShow == true && pause == true && Input.GetKeyDown(KeyCode.Escape))
        {
            PlayerPrefs.SetInt("Life2", Player.GetComponent<Lives>().l);
            Vector3 shopPosition = ShopMenu.transform.position;
            shopPosition.y = transform.position.y + 30;
            ShopMenu.transform.position = shopPosition;
            MenuShow = false;
        }

        // Sums the stored star counts of the seven named levels, with missing keys read as 0. For
        // example, 3+3+3+3+3+2+0 = 17 passes and sends the cover to z 300, the depth this script
        // uses to hide objects.
        if (PlayerPrefs.GetInt("StarsLevel" + Level01) + PlayerPrefs.GetInt("StarsLevel" + Level02) + PlayerPrefs.GetInt("StarsLevel" + Level03) + PlayerPrefs.GetInt("StarsLevel" + Level04) + PlayerPrefs.GetInt("StarsLevel" + Level05) + PlayerPrefs.GetInt("StarsLevel" + Level06) + PlayerPrefs.GetInt("StarsLevel" + Level07) >= 17)
        {
            int C = 300;
            Vector3 coverPosition = NextCover.transform.position;
            coverPosition.z = C;
            NextCover.transform.position = coverPosition;
        }

     
            // Built every frame but only cast on a left click.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        if (Input.GetMouseButtonDown(0))
        {
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.transform == NextMenu && timeRemain <= 0)
                {
                    PlayerPrefs.SetInt("spawnPoint", 0);
                    PlayerPrefs.SetInt("Star1" +Levels, 0);
                    PlayerPrefs.SetInt("Star2" + Levels, 0);
                    PlayerPrefs.SetInt("Star3" + Levels, 0);
                    Application.LoadLevel(Level);
                    wait = true;
                }

                if (hit.collider.transform == MenuPause && timeRemain <= 0)
                {
                    PlayerPrefs.SetInt("spawnPoint", 0);
                    PlayerPrefs.SetInt("Star1" + Levels, 0);
                    PlayerPrefs.SetInt("Star2" + Levels, 0);
                    PlayerPrefs.SetInt("Star3" + Levels, 0);
                    Application.LoadLevel("MainMenu");
                    wait = true;
                }

                // The else-if chain hangs only on this check, so the shop buttons below are tested
                // only when RestartPause was not the hit.
                if (hit.collider.transform == RestartPause && timeRemain <= 0)
                {
                    PlayerPrefs.SetInt("spawnPoint", 0);
                    PlayerPrefs.SetInt("Star1" + Levels, 0);
                    PlayerPrefs.SetInt("Star2" + Levels, 0);
                    PlayerPrefs.SetInt("Star3" + Levels, 0);
                    Application.LoadLevel(Application.loadedLevel);
                    wait = true;
                }

                else if (hit.collider.transform == ShopButton)
                {
                    Vector3 shopPosition = ShopMenu.transform.position;
                    // Brings the shop to this object's height. The back button and Escape undo
                    // this by offsetting it 30 units.
                    shopPosition.y = transform.position.y;
                    ShopMenu.transform.position = shopPosition;
                    MenuShow = true;
                }

                else if (hit.collider.transform == ShopButtonBack)
                {
                    PlayerPrefs.SetInt("Life2", Player.GetComponent<Lives>().l);
                    Vector3 shopPosition = ShopMenu.transform.position;
                    shopPosition.y = transform.position.y + 30;
                    ShopMenu.transform.position = shopPosition;
                    MenuShow = false;
                }

                // Each purchase button looks up the InAppScript-tagged object at click time and
                // calls the matching InAppBuy method. These buttons are not gated by timeRemain.
                if (hit.collider.transform == Buy5LivesButton)
                    GameObject.FindGameObjectWithTag("InAppScript").GetComponent<InAppBuy>().Buy5ExtraLives();

                if (hit.collider.transform == Buy10LivesButton)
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
        }

        if (pause == true)
        {
            // Rewritten every frame while paused, so the end menu stays in view even if something
            // else moves it.
            int C = -20;
            Vector3 endMenuPosition = EndMenu.transform.position;
            endMenuPosition.z = C;
            EndMenu.transform.position = endMenuPosition;
            // While the end menu is shown at z=-20 the player is stopped and the pads are switched off.
            if (EndMenu.transform.position.z <= -19)
            {
                ((SidescrollControl)Player.GetComponent(typeof(SidescrollControl))).forwardSpeed = 0;
                ((SidescrollControl)Player.GetComponent(typeof(SidescrollControl))).jumpTouchPad.Disable();
                ((SidescrollControl)Player.GetComponent(typeof(SidescrollControl))).leftTouchPad.Disable();
                ((SidescrollControl)Player.GetComponent(typeof(SidescrollControl))).rightTouchPad.Disable();
            }
        }

        if (!pause)
        {
            // Outside the finished state the end menu is kept at z 300, out of view.
            int C = 300;
            Vector3 endMenuPosition = EndMenu.transform.position;
            endMenuPosition.z = C;
            EndMenu.transform.position = endMenuPosition;
        }

        if (wait == true)
        {
            // Keeps the loading cover at this object's height from the moment a load is requested
            // until the scene changes.
            Vector3 loadMenuPosition = LoadMenu.transform.position;
            loadMenuPosition.y = transform.position.y;
            LoadMenu.transform.position = loadMenuPosition;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // Only the first player entry counts: End stays set, so the time is tallied once and the
        // level music object, destroyed here, is not destroyed again.
        if (other.tag == "Player" && !End)
        {
            // The cast drops the fraction, e.g. 12.8 seconds left gives 12 bonus units.
            timeRemain = (int)Tijd.GetComponent<Timer>().timer;
            AudioSource.PlayClipAtPoint(VoiceClip, transform.position);
            // The voice clip still plays because PlayClipAtPoint uses its own temporary audio
            // source, not the destroyed level audio.
            Destroy(LevelAudio.gameObject);

            pause = true;
            End = true;
                       
            // Hides all five images by pushing them to z 300.
            int C = 300;
            Vector3 imagePosition = Image1.transform.position;
            imagePosition.z = C;
            Image1.transform.position = imagePosition;

            C = 300;
            imagePosition = Image2.transform.position;
            imagePosition.z = C;
            Image2.transform.position = imagePosition;

            C = 300;
            imagePosition = Image3.transform.position;
            imagePosition.z = C;
            Image3.transform.position = imagePosition;

            C = 300;
            imagePosition = Image4.transform.position;
            imagePosition.z = C;
            Image4.transform.position = imagePosition;

            C = 300;
            imagePosition = Image5.transform.position;
            imagePosition.z = C;
            Image5.transform.position = imagePosition;

            PlayerPrefs.SetInt("Coins", Player.GetComponent<Coins>().j);
            PlayerPrefs.SetInt("Bullets", Player.GetComponent<Bullets>().i);
            PlayerPrefs.SetInt("Point2", Player.GetComponent<PointsAndStars>().Points);

            // Uses the Levels string itself as the key, with the value 1 marking this level as
            // finished.
            PlayerPrefs.SetInt("" + Levels, 1);
        }
    }

    void OnGUI()
    {

        // Screen.width divided by a float gives fractional scale factors. A 1024x768 screen gives
        // 0.5 and 0.5, so the label at (475, 200) is drawn at (237.5, 100).
        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

        if (End)
        {
            // Each OnGUI call moves one unit of remaining time into points and saves the total to
            // Point2. With 12 left, 12 calls add 12 points. OnGUI can run several times per frame,
            // so the count-up speed follows GUI events, not time.
            if (timeRemain > 0)
            {
                timeRemain--;
                Player.GetComponent<PointsAndStars>().Points = Player.GetComponent<PointsAndStars>().Points + 1;
                PlayerPrefs.SetInt("Point2", Player.GetComponent<PointsAndStars>().Points);
            }

            // Once a level load starts, the timer and points labels are no longer drawn.
            if (wait == false)
            {
                GUI.Label(new Rect(475, 200, 50, 20), "" + timeRemain.ToString("0"), style);
                GUI.Label(new Rect(400, 750, 50, 20), "" + Player.GetComponent<PointsAndStars>().Points, style2);
            }
        }  
    }
}
