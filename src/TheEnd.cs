/*
 * Returns to the MainMenu scene three seconds after this object starts.
 */
using UnityEngine;

public class TheEnd : MonoBehaviour {

	
	void Start () {
		Invoke("CartoonScene", 3f); 
		
		
	}
	
	
	public void CartoonScene() {
		Application.LoadLevel("MainMenu");
	
	}
}
