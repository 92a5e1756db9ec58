/*
 * Star pickup for one of three slots in a level. When the Player enters it, it sets that slot's
 * PlayerPrefs flag, adds one to the linked StarCounter, adds 750 points, vibrates and plays a
 * clip. It then destroys itself, and stars already saved for the level are removed at Start.
 */
using UnityEngine;

public class StarTrigger : MonoBehaviour {

	public int StarNumber;
	public Transform speler;
	public Transform Player;
	public string Level;
	public AudioClip VoiceClip;

	
	void OnTriggerEnter(Collider other){	
		if(other.gameObject.tag == "Player"){
			if(StarNumber == 1){
				PlayerPrefs.SetInt("Star1" + Level, 1);
				speler.GetComponent<StarCounter>().Stars = speler.GetComponent<StarCounter>().Stars + 1;
				Player.GetComponent<PointsAndStars>().Points = Player.GetComponent<PointsAndStars>().Points + 750;
				Handheld.Vibrate();
				DimondPick();
			}
			if(StarNumber == 2){
				PlayerPrefs.SetInt("Star2" + Level, 1);
				speler.GetComponent<StarCounter>().Stars = speler.GetComponent<StarCounter>().Stars + 1;
				Player.GetComponent<PointsAndStars>().Points = Player.GetComponent<PointsAndStars>().Points + 750;
				Handheld.Vibrate();
				DimondPick();
			}
			if(StarNumber == 3){
				PlayerPrefs.SetInt("Star3" + Level, 1);
				speler.GetComponent<StarCounter>().Stars = speler.GetComponent<StarCounter>().Stars + 1;
				Player.GetComponent<PointsAndStars>().Points = Player.GetComponent<PointsAndStars>().Points + 750;
				Handheld.Vibrate();
				DimondPick();
			}
			// Any Player entry destroys the pickup, even when StarNumber is outside 1 to 3 and
			// nothing was awarded.
			Destroy(gameObject);
		}
	
	}
	
	void Start(){
		// A nonzero saved flag means the star was already collected, so it does not appear again
		// on replay.
		if(StarNumber == 1)
			if(PlayerPrefs.GetInt("Star1" + Level) != 0)
				Destroy(gameObject);
		if(StarNumber == 2)
			if(PlayerPrefs.GetInt("Star2" + Level) != 0)
				Destroy(gameObject);
		if(StarNumber == 3)
			if(PlayerPrefs.GetInt("Star3" + Level) != 0)
				Destroy(gameObject);
	}
	
	public void DimondPick(){
			AudioSource.PlayClipAtPoint(VoiceClip, transform.position);
	}
}
