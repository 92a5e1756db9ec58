/*
 * Sets this object's x each frame from the main camera's x, measured against a reference fixed at
 * start and divided by offset; FollowCamera chooses the sign.
 */
using UnityEngine;

[System.Serializable]
public class Parallax2 : MonoBehaviour {
	
	private float X;
	public float offset;
	public bool FollowCamera;
	
	// Use this for initialization
	void Start () {
		// Example: a camera starting at x 0 gives X = -16.8, so with offset 2 the object starts at
		// 8.4, or -8.4 when FollowCamera is off.
		X = Camera.main.transform.position.x - 16.8f;;
	}
	
	// Update is called once per frame
	void Update () {
		if (FollowCamera){
		float temp = (Camera.main.transform.position.x - X) / offset;
		Vector3 temp1 = transform.position;
		temp1.x = temp;
	    transform.position = temp1;
		}
	else{
		float temp = (X - Camera.main.transform.position.x) / offset;
		Vector3 temp1 = transform.position;
		temp1.x = temp;
    	transform.position = temp1;
		}			
	}
}
