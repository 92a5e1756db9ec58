/*
 * Drives a level-select screen from saved progress in PlayerPrefs and lets the player wipe that
 * progress. Start reads per-level completion keys ("Level" plus a two-digit number, equal to 1)
 * and summed star counts ("StarsLevel" plus a suffix string). It destroys the scene object
 * assigned to each level whose predecessor is done, and writes "World1" to "World7" as each world
 * is passed. Every destroy is guarded by a matching Live flag, which is cleared once the object is
 * gone. Update raycasts left clicks against three button Transforms: one slides the reset menu
 * onto this object, one moves it 30 units above, and the confirm button clears PlayerPrefs,
 * reseeds a few keys and loads the scene named by Level.
 */
using UnityEngine;

[System.Serializable]




public class SavedLevels : MonoBehaviour {
	
/// <summary>
/// Clicked colliders are matched against these Transforms by reference, through
/// hit.collider.transform. A collider placed on a child object reports the child's Transform, so it
/// would not match any of these buttons.
/// </summary>
public Transform ResetButton;
/// <summary>
/// Filled by Physics.Raycast in Update and read only within the same click that filled it.
/// </summary>
private RaycastHit hit;
/// <summary>
/// The menu is never enabled or disabled here. It is shown or hidden purely by moving its position,
/// and its z is left unchanged.
/// </summary>
public Transform ResetMenu;
public Transform CancelButton;
public Transform YesButton;

/// <summary>
/// Suffixes appended to "StarsLevel" to build each level's star key. Start reads them in runs of
/// seven: Level01–Level07 feed the check that removes Level21, Level08–Level014 feed the one for
/// Level31, and so on up to Level036–Level042 for Level71. Level043–Level049 appear only in the
/// all-three-stars check.
/// </summary>
public string Level01;
public string Level02;
public string Level03;
public string Level04;
public string Level05;
public string Level06;
public string Level07;
public string Level08;
public string Level09;
public string Level010;
public string Level011;
public string Level012;
public string Level013;
public string Level014;
public string Level015;
public string Level016;
public string Level017;
public string Level018;
public string Level019;
public string Level020;
public string Level021;
public string Level022;
public string Level023;
public string Level024;
public string Level025;
public string Level026;
public string Level027;
public string Level028;
public string Level029;
public string Level030;
public string Level031;
public string Level032;
public string Level033;
public string Level034;
public string Level035;
public string Level036;
public string Level037;
public string Level038;
public string Level039;
public string Level040;
public string Level041;
public string Level042;
public string Level043;
public string Level044;
public string Level045;
public string Level046;
public string Level047;
public string Level048;
public string Level049;



/// <summary>
/// Objects removed in Start. For most of them, LevelXY goes once the key for the level before it
/// reads 1; for example, Level13 goes when "Level12" is 1. Level21, Level31 and so on up to Level71
/// use the world rule instead. Each LevelX7Picture is destroyed together with the next world's
/// first object, except Level77Picture, which goes as soon as "Level77" is 1.
/// </summary>
public Transform Level12;
public Transform Level13;
public Transform Level14;
public Transform Level15;
public Transform Level16;
public Transform Level17;
public Transform Level17Picture;
public Transform Level21;
public Transform Level22;
public Transform Level23;
public Transform Level24;
public Transform Level25;
public Transform Level26;
public Transform Level27;
public Transform Level27Picture;
public Transform Level31;
public Transform Level32;
public Transform Level33;
public Transform Level34;
public Transform Level35;
public Transform Level36;
public Transform Level37;
public Transform Level37Picture;
public Transform Level41;
public Transform Level42;
public Transform Level43;
public Transform Level44;
public Transform Level45;
public Transform Level46;
public Transform Level47;
public Transform Level47Picture;
public Transform Level51;
public Transform Level52;
public Transform Level53;
public Transform Level54;
public Transform Level55;
public Transform Level56;
public Transform Level57;
public Transform Level57Picture;
public Transform Level61;
public Transform Level62;
public Transform Level63;
public Transform Level64;
public Transform Level65;
public Transform Level66;
public Transform Level67;
public Transform Level67Picture;
public Transform Level71;
public Transform Level72;
public Transform Level73;
public Transform Level74;
public Transform Level75;
public Transform Level76;
public Transform Level77;
public Transform Level77Picture;
public Transform Bonus1;
public Transform Bonus2;
public Transform Bonus3;
public Transform Bonus4;
public Transform Bonus5;
public Transform Bonus6;
public Transform Bonus7;

/// <summary>
/// Set true only by the first check in Start, when "Level11" is 1. The final three-stars check
/// requires it, so the bonus flags can't be cleared before that key is set.
/// </summary>
public bool Worlds;

/// <summary>
/// Start tests each flag before destroying the object with the same name and clears it afterwards,
/// so the pass never calls Destroy on an object it already removed. The Yes button sets these flags
/// back to true after wiping PlayerPrefs.
/// </summary>
public bool Level12Live = true;
public bool Level13Live = true;
public bool Level14Live = true;
public bool Level15Live = true;
public bool Level16Live = true;
public bool Level17Live = true;
public bool Level17LivePicture = true;
public bool Level21Live = true;
public bool Level22Live = true;
public bool Level23Live = true;
public bool Level24Live = true;
public bool Level25Live = true;
public bool Level26Live = true;
public bool Level27Live = true;
public bool Level27LivePicture = true;
public bool Level31Live = true;
public bool Level32Live = true;
public bool Level33Live = true;
public bool Level34Live = true;
public bool Level35Live = true;
public bool Level36Live = true;
public bool Level37Live = true;
public bool Level37LivePicture = true;
public bool Level41Live = true;
public bool Level42Live = true;
public bool Level43Live = true;
public bool Level44Live = true;
public bool Level45Live = true;
public bool Level46Live = true;
public bool Level47Live = true;
public bool Level47LivePicture = true;
public bool Level51Live = true;
public bool Level52Live = true;
public bool Level53Live = true;
public bool Level54Live = true;
public bool Level55Live = true;
public bool Level56Live = true;
public bool Level57Live = true;
public bool Level57LivePicture = true;
public bool Level61Live = true;
public bool Level62Live = true;

public bool Level63Live = true;
public bool Level64Live = true;
public bool Level65Live = true;
public bool Level66Live = true;
public bool Level67Live = true;
public bool Level67LivePicture = true;
public bool Level71Live = true;
public bool Level72Live = true;
public bool Level73Live = true;
public bool Level74Live = true;
public bool Level75Live = true;
public bool Level76Live = true;
public bool Level77Live = true;
/// <summary>
/// Guards the removal of Level77Picture in Start, which also writes "World7".
/// </summary>
public bool Level77LivePicture = true;

/// <summary>
/// Start sets all seven to false when every one of the 49 star keys equals 3. Both reset branches
/// set them back to true.
/// </summary>
public bool Bonus1Live = true;
public bool Bonus2Live = true;
public bool Bonus3Live = true;
public bool Bonus4Live = true;
public bool Bonus5Live = true;
public bool Bonus6Live = true;
public bool Bonus7Live = true;


/// <summary>
/// Scene name passed to Application.LoadLevel after a reset, so the reloaded scene rebuilds from
/// the wiped PlayerPrefs.
/// </summary>
public string Level;

/// <summary>
/// One pass over the saved progress. Each check reads PlayerPrefs directly rather than the result
/// of an earlier check, so the order only matters for Worlds. PlayerPrefs.GetInt returns 0 for a
/// missing key, so on a fresh save no condition holds and every object stays in place.
/// </summary>
public void Start () {
// On is a local that is always true, so "== On" just tests the flag itself.
bool On = true;
// "Level11" is the first completion key. Besides removing Level12, it is the only place that sets
// Worlds.
if (PlayerPrefs.GetInt("Level11")==1 && Level12Live == On){Destroy(Level12.gameObject);Worlds = true; Level12Live = false;}
if (PlayerPrefs.GetInt("Level12")==1 && Level13Live == On){Destroy(Level13.gameObject); Level13Live = false;}
if (PlayerPrefs.GetInt("Level13")==1 && Level14Live == On){Destroy(Level14.gameObject); Level14Live = false;}
if (PlayerPrefs.GetInt("Level14")==1 && Level15Live == On){Destroy(Level15.gameObject); Level15Live = false;}
if (PlayerPrefs.GetInt("Level15")==1 && Level16Live == On){Destroy(Level16.gameObject); Level16Live = false;}
if (PlayerPrefs.GetInt("Level16")==1 && Level17Live == On){Destroy(Level17.gameObject); Level17Live = false;}

// World gate. Because && binds tighter than ||, this reads as WorldUnlock == 1 OR (Level17 == 1
// AND sum >= 17 AND Level21Live). With WorldUnlock at 1 the branch runs whatever the flag says.
// Star example: 3+3+3+2+2+2+2 = 17 passes, while 3+3+2+2+2+2+2 = 16 does not. The branch removes
// Level21 and Level17Picture and writes "World1".
if (PlayerPrefs.GetInt("WorldUnlock")==1 || (PlayerPrefs.GetInt("Level17")==1 && 
PlayerPrefs.GetInt("StarsLevel"+Level01)+PlayerPrefs.GetInt("StarsLevel"+Level02)+PlayerPrefs.GetInt("StarsLevel"+Level03)+PlayerPrefs.GetInt("StarsLevel"+Level04)+PlayerPrefs.GetInt("StarsLevel"+Level05)+PlayerPrefs.GetInt("StarsLevel"+Level06)+PlayerPrefs.GetInt("StarsLevel"+Level07)>=17) && Level21Live == On){Destroy(Level21.gameObject);Destroy(Level17Picture.gameObject);PlayerPrefs.SetInt ("World1", 1); Level21Live = false;}
// Same chain for world 2: "Level2N" equal to 1 removes Level2(N+1).
if (PlayerPrefs.GetInt("Level21")==1 && Level22Live == On){Destroy(Level22.gameObject); Level22Live = false;}
if (PlayerPrefs.GetInt("Level22")==1 && Level23Live == On){Destroy(Level23.gameObject); Level23Live = false;}
if (PlayerPrefs.GetInt("Level23")==1 && Level24Live == On){Destroy(Level24.gameObject); Level24Live = false;}
if (PlayerPrefs.GetInt("Level24")==1 && Level25Live == On){Destroy(Level25.gameObject); Level25Live = false;}
if (PlayerPrefs.GetInt("Level25")==1 && Level26Live == On){Destroy(Level26.gameObject); Level26Live = false;}
if (PlayerPrefs.GetInt("Level26")==1 && Level27Live == On){Destroy(Level27.gameObject); Level27Live = false;}

// Same gate as world 1, summing stars over Level08–Level014 and writing "World2".
if (PlayerPrefs.GetInt("WorldUnlock")==1 || (PlayerPrefs.GetInt("Level27")==1 && 
PlayerPrefs.GetInt("StarsLevel"+Level08)+PlayerPrefs.GetInt("StarsLevel"+Level09)+PlayerPrefs.GetInt("StarsLevel"+Level010)+PlayerPrefs.GetInt("StarsLevel"+Level011)+PlayerPrefs.GetInt("StarsLevel"+Level012)+PlayerPrefs.GetInt("StarsLevel"+Level013)+PlayerPrefs.GetInt("StarsLevel"+Level014)>=17) && Level31Live == On){Destroy(Level31.gameObject);Destroy(Level27Picture.gameObject);PlayerPrefs.SetInt ("World2", 1); Level31Live = false;}
if (PlayerPrefs.GetInt("Level31")==1 && Level32Live == On){Destroy(Level32.gameObject); Level32Live = false;}
if (PlayerPrefs.GetInt("Level32")==1 && Level33Live == On){Destroy(Level33.gameObject); Level33Live = false;}
if (PlayerPrefs.GetInt("Level33")==1 && Level34Live == On){Destroy(Level34.gameObject); Level34Live = false;}
if (PlayerPrefs.GetInt("Level34")==1 && Level35Live == On){Destroy(Level35.gameObject); Level35Live = false;}
if (PlayerPrefs.GetInt("Level35")==1 && Level36Live == On){Destroy(Level36.gameObject); Level36Live = false;}
if (PlayerPrefs.GetInt("Level36")==1 && Level37Live == On){Destroy(Level37.gameObject); Level37Live = false;}

// Same gate, summing over Level015–Level021, removing Level41 and Level37Picture, and writing
// "World3".
if (PlayerPrefs.GetInt("WorldUnlock")==1 || (PlayerPrefs.GetInt("Level37")==1 && 
PlayerPrefs.GetInt("StarsLevel"+Level015)+PlayerPrefs.GetInt("StarsLevel"+Level016)+PlayerPrefs.GetInt("StarsLevel"+Level017)+PlayerPrefs.GetInt("StarsLevel"+Level018)+PlayerPrefs.GetInt("StarsLevel"+Level019)+PlayerPrefs.GetInt("StarsLevel"+Level020)+PlayerPrefs.GetInt("StarsLevel"+Level021)>=17) && Level41Live == On){Destroy(Level41.gameObject);Destroy(Level37Picture.gameObject);PlayerPrefs.SetInt ("World3", 1); Level41Live = false;}

if (PlayerPrefs.GetInt("Level41")==1 && Level42Live == On){Destroy(Level42.gameObject); Level42Live = false;}
if (PlayerPrefs.GetInt("Level42")==1 && Level43Live == On){Destroy(Level43.gameObject); Level43Live = false;}
if (PlayerPrefs.GetInt("Level43")==1 && Level44Live == On){Destroy(Level44.gameObject); Level44Live = false;}
if (PlayerPrefs.GetInt("Level44")==1 && Level45Live == On){Destroy(Level45.gameObject); Level45Live = false;}
if (PlayerPrefs.GetInt("Level45")==1 && Level46Live == On){Destroy(Level46.gameObject); Level46Live = false;}
if (PlayerPrefs.GetInt("Level46")==1 && Level47Live == On){Destroy(Level47.gameObject); Level47Live = false;}

// Same gate, summing over Level022–Level028, removing Level51 and Level47Picture, and writing
// "World4".
if (PlayerPrefs.GetInt("WorldUnlock")==1 || (PlayerPrefs.GetInt("Level47")==1 && 
PlayerPrefs.GetInt("StarsLevel"+Level022)+PlayerPrefs.GetInt("StarsLevel"+Level023)+PlayerPrefs.GetInt("StarsLevel"+Level024)+PlayerPrefs.GetInt("StarsLevel"+Level025)+PlayerPrefs.GetInt("StarsLevel"+Level026)+PlayerPrefs.GetInt("StarsLevel"+Level027)+PlayerPrefs.GetInt("StarsLevel"+Level028)>=17) && Level51Live == On){Destroy(Level51.gameObject);Destroy(Level47Picture.gameObject);PlayerPrefs.SetInt ("World4", 1); Level51Live = false;}

if (PlayerPrefs.GetInt("Level51")==1 && Level52Live == On){Destroy(Level52.gameObject); Level52Live = false;}
if (PlayerPrefs.GetInt("Level52")==1 && Level53Live == On){Destroy(Level53.gameObject); Level53Live = false;}
if (PlayerPrefs.GetInt("Level53")==1 && Level54Live == On){Destroy(Level54.gameObject); Level54Live = false;}
if (PlayerPrefs.GetInt("Level54")==1 && Level55Live == On){Destroy(Level55.gameObject); Level55Live = false;}
if (PlayerPrefs.GetInt("Level55")==1 && Level56Live == On){Destroy(Level56.gameObject); Level56Live = false;}
if (PlayerPrefs.GetInt("Level56")==1 && Level57Live == On){Destroy(Level57.gameObject); Level57Live = false;}

// Same gate, summing over Level029–Level035, removing Level61 and Level57Picture, and writing
// "World5".
if (PlayerPrefs.GetInt("WorldUnlock")==1 || (PlayerPrefs.GetInt("Level57")==1 && 
PlayerPrefs.GetInt("StarsLevel"+Level029)+PlayerPrefs.GetInt("StarsLevel"+Level030)+PlayerPrefs.GetInt("StarsLevel"+Level031)+PlayerPrefs.GetInt("StarsLevel"+Level032)+PlayerPrefs.GetInt("StarsLevel"+Level033)+PlayerPrefs.GetInt("StarsLevel"+Level034)+PlayerPrefs.GetInt("StarsLevel"+Level035)>=17) && Level61Live == On){Destroy(Level61.gameObject);Destroy(Level57Picture.gameObject);PlayerPrefs.SetInt ("World5", 1); Level61Live = false;}

if (PlayerPrefs.GetInt("Level61")==1 && Level62Live == On){Destroy(Level62.gameObject); Level62Live = false;}
if (PlayerPrefs.GetInt("Level62")==1 && Level63Live == On){Destroy(Level63.gameObject); Level63Live = false;}
if (PlayerPrefs.GetInt("Level63")==1 && Level64Live == On){Destroy(Level64.gameObject); Level64Live = false;}
if (PlayerPrefs.GetInt("Level64")==1 && Level65Live == On){Destroy(Level65.gameObject); Level65Live = false;}
if (PlayerPrefs.GetInt("Level65")==1 && Level66Live == On){Destroy(Level66.gameObject); Level66Live = false;}
if (PlayerPrefs.GetInt("Level66")==1 && Level67Live == On){Destroy(Level67.gameObject); Level67Live = false;}

// Same gate, summing over Level036–Level042, removing Level71 and Level67Picture, and writing
// "World6".
if (PlayerPrefs.GetInt("WorldUnlock")==1 || (PlayerPrefs.GetInt("Level67")==1 && 
PlayerPrefs.GetInt("StarsLevel"+Level036)+PlayerPrefs.GetInt("StarsLevel"+Level037)+PlayerPrefs.GetInt("StarsLevel"+Level038)+PlayerPrefs.GetInt("StarsLevel"+Level039)+PlayerPrefs.GetInt("StarsLevel"+Level040)+PlayerPrefs.GetInt("StarsLevel"+Level041)+PlayerPrefs.GetInt("StarsLevel"+Level042)>=17) && Level71Live == On){Destroy(Level71.gameObject);Destroy(Level67Picture.gameObject);PlayerPrefs.SetInt ("World6", 1); Level71Live = false;}

if (PlayerPrefs.GetInt("Level71")==1 && Level72Live == On){Destroy(Level72.gameObject); Level72Live = false;}
if (PlayerPrefs.GetInt("Level72")==1 && Level73Live == On){Destroy(Level73.gameObject); Level73Live = false;}
if (PlayerPrefs.GetInt("Level73")==1 && Level74Live == On){Destroy(Level74.gameObject); Level74Live = false;}
if (PlayerPrefs.GetInt("Level74")==1 && Level75Live == On){Destroy(Level75.gameObject); Level75Live = false;}
if (PlayerPrefs.GetInt("Level75")==1 && Level76Live == On){Destroy(Level76.gameObject); Level76Live = false;}
if (PlayerPrefs.GetInt("Level76")==1 && Level77Live == On){Destroy(Level77.gameObject); Level77Live = false;}

// The last world has no following world to open. Finishing "Level77" only removes the picture and
// writes "World7", with no star threshold and no WorldUnlock shortcut.
if (PlayerPrefs.GetInt("Level77")==1 && Level77LivePicture == On){Destroy(Level77Picture.gameObject);PlayerPrefs.SetInt ("World7", 1);}

if (Worlds == On && //Checks whether every level has three stars and if so clears the bonus level flags
PlayerPrefs.GetInt("StarsLevel"+Level01)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level02)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level03)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level04)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level05)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level06)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level07)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level08)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level09)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level010)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level011)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level012)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level013)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level014)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level015)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level016)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level017)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level018)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level019)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level020)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level021)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level022)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level023)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level024)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level025)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level026)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level027)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level028)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level029)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level030)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level031)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level032)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level033)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level034)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level035)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level036)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level037)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level038)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level039)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level040)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level041)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level042)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level043)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level044)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level045)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level046)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level047)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level048)==3 &&
PlayerPrefs.GetInt("StarsLevel"+Level049)==3){Bonus1Live = false; Bonus2Live = false;Bonus3Live = false;Bonus4Live = false;Bonus5Live = false;Bonus6Live = false;Bonus7Live = false;}
}

/// <summary>
/// Handles left clicks only. Each click is tested against the three buttons in turn with
/// independent ifs, so only the collider that was actually hit takes effect.
/// </summary>
public void Update () {

// Built every frame from the main camera and the current mouse position, but used only when the
// button goes down.
Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

	if(Input.GetMouseButtonDown(0)){ 
	
		// With an infinite range, the nearest collider under the cursor is reported. A click that
		// hits nothing does nothing.
		if(Physics.Raycast (ray, out hit, Mathf.Infinity)){
	
			
			if(hit.collider.transform == ResetButton){
			
			    			

			// Transform.position returns a Vector3 copy, so each axis is changed on a local copy
			// and then written back. After both writes, the menu's x and y equal this object's,
			// and its own z is kept.
			var layer = transform.position.x;
			Vector3 Rpos = ResetMenu.transform.position;
			   Rpos.x = layer;
			   ResetMenu.transform.position = Rpos;
			   
			   var Yayer = transform.position.y;
			   Vector3 YRpos = ResetMenu.transform.position;
			   YRpos.y = Yayer;
			   ResetMenu.transform.position = YRpos;
			   
			   }
			   
			   // Puts the menu at this object's x but 30 units higher in y. For example, with this
			   // object at y = 0 the menu ends at y = 30, which moves it off the position the
			   // Reset button gives it.
			   if (hit.collider.transform == CancelButton){
			   
			   			var Alayer = transform.position.x;
			Vector3 ARpos = ResetMenu.transform.position;
			   ARpos.x = Alayer;
			   ResetMenu.transform.position = ARpos;
			   
			   			   var ZYayer = transform.position.y + 30;
			   Vector3 ZYRpos = ResetMenu.transform.position;
			   ZYRpos.y = ZYayer;
			   ResetMenu.transform.position = ZYRpos;
			   }
			   
			   
			   // Confirms the reset. What is kept depends on "AddsGone": at 1 it survives the
			   // wipe, at 0 it does not.
			   if (hit.collider.transform == YesButton){
			   
			   //if add remove has been bought.
			   
			   if (PlayerPrefs.GetInt("AddsGone")==1){
			   			   // DeleteAll removes every key, including "AddsGone", so that key is
			   			   // written back straight away. Life2 = 3, Shields = 1 and Start = 1 are
			   			   // then reseeded, so the game starts from these values rather than from
			   			   // missing keys.
			   			   PlayerPrefs.DeleteAll();
                               PlayerPrefs.SetInt("AddsGone", 1);
                               PlayerPrefs.SetInt("Life2", 3);
                               PlayerPrefs.SetInt("Shields", 1);
                               PlayerPrefs.SetInt("Start", 1);
                               
                               
                                // Only the per-level Live flags and the bonus flags are restored
                                // here. The Picture flags are not touched in this branch.
                                Level12Live = true;
                                Level13Live = true ;
                                Level14Live = true ;
                                Level15Live = true ;
                                Level16Live = true ;
                                Level17Live = true ;
                                Level21Live = true ;
                                Level22Live = true ;
                                Level23Live = true ;
                                Level24Live = true ;
                                Level25Live = true ;
                                Level26Live = true ;
                                Level27Live = true ;
                                Level31Live = true ;
                                Level32Live = true ;
                                Level33Live = true ;
                                Level34Live = true ;
                                Level35Live = true ;
                                Level36Live = true ;
                                Level37Live = true ;
                                Level41Live = true ;
                                Level42Live = true ;
                                Level43Live = true ;
                                Level44Live = true ;
                                Level45Live = true ;
                                Level46Live = true ;
                                Level47Live = true ;
                                Level51Live = true ;
                                Level52Live = true ;
                                Level53Live = true ;
                                Level54Live = true ;
                                Level55Live = true ;
                                Level56Live = true ;
                                Level57Live = true ;
                                Level61Live = true ;
                                Level62Live = true ;
                                Level63Live = true ;
                                Level64Live = true ;
                                Level65Live = true ;
                                Level66Live = true ;
                                Level67Live = true ;
                                Level71Live = true ;
                                Level72Live = true ;
                                Level73Live = true ;
                                Level74Live = true ;
                                Level75Live = true ;
                                Level76Live = true ;
                                Level77Live = true ;

Bonus1Live= true;
Bonus2Live= true;
Bonus3Live= true;
Bonus4Live= true;
Bonus5Live= true;
Bonus6Live= true;
Bonus7Live= true;

        		   	// Loads the scene named by Level. This runs after all prefs and flags are set,
        		   	// so the loaded scene reads the wiped progress.
        		   	Application.LoadLevel(Level);
        		   	}
        		   	else
			                if (PlayerPrefs.GetInt("AddsGone")==0){
			   			   // Runs only when "AddsGone" is 0, which includes a missing key because
			   			   // GetInt defaults to 0. Any other stored value skips both branches and
			   			   // nothing is reset. The sequence matches the one above, minus restoring
			   			   // "AddsGone".
			   			   PlayerPrefs.DeleteAll();
			                               PlayerPrefs.SetInt("Life2", 3);
                               PlayerPrefs.SetInt("Shields", 1);
                               PlayerPrefs.SetInt("Start", 1);
                               
                               // Same flag restoration as the branch above.
                               Level12Live = true;
                                Level13Live = true ;
                                Level14Live = true ;
                                Level15Live = true ;
                                Level16Live = true ;
                                Level17Live = true ;
                                Level21Live = true ;
                                Level22Live = true ;
                                Level23Live = true ;
                                Level24Live = true ;
                                Level25Live = true ;
                                Level26Live = true ;
                                Level27Live = true ;
                                Level31Live = true ;
                                Level32Live = true ;
                                Level33Live = true ;
                                Level34Live = true ;
                                Level35Live = true ;
                                Level36Live = true ;
                                Level37Live = true ;
                                Level41Live = true ;
                                Level42Live = true ;
                                Level43Live = true ;
                                Level44Live = true ;
                                Level45Live = true ;
                                Level46Live = true ;
                                Level47Live = true ;
                                Level51Live = true ;
                                Level52Live = true ;
                                Level53Live = true ;
                                Level54Live = true ;
                                Level55Live = true ;
                                Level56Live = true ;
                                Level57Live = true ;
                                Level61Live = true ;
                                Level62Live = true ;
                                Level63Live = true ;
                                Level64Live = true ;
                                Level65Live = true ;
                                Level66Live = true ;
                                Level67Live = true ;
                                Level71Live = true ;
                                Level72Live = true ;
                                Level73Live = true ;
                                Level74Live = true ;
                                Level75Live = true ;
                                Level76Live = true ;
                                Level77Live = true ;

Bonus1Live= true;
Bonus2Live= true;
Bonus3Live= true;
Bonus4Live= true;
Bonus5Live= true;
Bonus6Live= true;
Bonus7Live= true;
                               

        		   	// Same scene reload as the first branch, after the wipe and reseed.
        		   	Application.LoadLevel(Level);
        		   	}
        		   	
        		   }
			}
			 
	}

}

}
