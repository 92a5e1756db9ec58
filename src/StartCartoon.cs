/*
 * Loads level11 after two seconds, or at once when a click hits Next; Escape returns to MainMenu.
 */
using UnityEngine;

public class StartCartoon : MonoBehaviour {
	
	private RaycastHit hit;
	
	public Transform Next;
	
	void Start () {
		Invoke("CartoonScene", 2f); 
		
		
	}
	
	void Update () {
		
	    if(Input.GetKeyDown(KeyCode.Escape))
	    	Application.LoadLevel("MainMenu");
	    	
	    Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		if(Input.GetMouseButtonDown(0)){
	      	if (Physics.Raycast(ray, out hit, Mathf.Infinity)) { 
			}
			// Only a click whose ray hits Next skips the wait.
			if(hit.collider != null && hit.collider.transform == Next)
	      	CartoonScene();
		}
	}
	
	public void CartoonScene() {
		Application.LoadLevel("level11");
	}
}
