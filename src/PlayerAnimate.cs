/*
 * Sets the sprite row on the AnimateTexture component each frame from the touch pads.
 */
using UnityEngine;

[System.Serializable]
public class PlayerAnimate : MonoBehaviour {

	public Joystick rightTouchPad;
	public Joystick leftTouchPad;
	public Joystick jumpTouchPad;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		AnimateTexture a = (AnimateTexture)gameObject.GetComponent(typeof(AnimateTexture));
		// Either directional pad being held picks row 1. With neither held, the row is 0.
		if (leftTouchPad.IsFingerDown())
			a.rowNumber = 1;
		else if (rightTouchPad.IsFingerDown())
			a.rowNumber = 1;
		else
			a.rowNumber = 0;
	}
}
