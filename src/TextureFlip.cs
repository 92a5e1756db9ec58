/*
 * Faces the object right or left by setting its x scale to the starting value or its negative,
 * driven by two touch pads.
 */
using UnityEngine;

public class TextureFlip : MonoBehaviour {

	public float X;
	
	public Joystick rightTouchPad;
	public Joystick leftTouchPad;

	public bool right;

	void Start () {
		X = transform.localScale.x;
		right= true;
	}
	
	
	void FixedUpdate() {
			// The right pad wins when both are down; with neither pad down, the facing stays.
			if (rightTouchPad.IsFingerDown()) {
				Vector3 scaleRight = transform.localScale;
				scaleRight.x = X;
				transform.localScale = scaleRight;
				right = true;
			} else if(leftTouchPad.IsFingerDown()) {
				Vector3 scaleLeft = transform.localScale;
				scaleLeft.x = -X;
				transform.localScale = scaleLeft;
				right = false;
			}
	}
	
		
}
