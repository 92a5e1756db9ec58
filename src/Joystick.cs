/*
 * Places touch areas on screen and tracks whether a finger holds one. Joystick captures the first
 * touch that begins inside its GUITexture and keeps it until that finger ends, and callers poll
 * IsFingerDown. The numbered Joystick classes only size and place a GUITexture in Awake, as
 * fractions of the screen size.
 */
using UnityEngine;

[System.Serializable]
public class Boundary  {
   public Vector2 min = Vector2.zero;   // Lower left corner of Joystick Boundary
   public Vector2 max = Vector2.zero;   // top right corner of Joystick Boundary
}

// A touch pad: a touch that begins inside this object's GUITexture holds the pad down until that finger ends.
[RequireComponent(typeof(GUITexture))]
public class Joystick : MonoBehaviour {
   private GUITexture gui;
   /// <summary>
   /// -1 means no finger is held; any other value is the fingerId that owns the pad.
   /// </summary>
   private int lastFingerId = -1;

   void Awake (){
      gui = GetComponent<GUITexture>();
   }

   void Update (){
      foreach (Touch touch in Input.touches) {
         // A new finger is captured only when none is held, so a second finger touching the pad is
         // ignored.
         if (touch.fingerId == lastFingerId && (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled))
            lastFingerId = -1;
         else if (lastFingerId == -1 && touch.phase == TouchPhase.Began && gui.HitTest(touch.position))
            lastFingerId = touch.fingerId;
      }
   }

   public bool IsFingerDown (){
      return lastFingerId != -1;
   }

   // Switches the pad off and lets go of its finger.
   public void Disable (){
      // Update stops once the component is disabled, so the id is cleared here; otherwise
      // IsFingerDown would stay true with nothing left to release it.
      enabled = false;
      lastFingerId = -1;
   }
}

public class Joystick1 : MonoBehaviour {
   public GUITexture t;

   	public void Awake (){
  		float k = 0.67f*Screen.width;
  		float l = 0.25f*Screen.height;
  		float m = 0.37f*Screen.width;
  		float n = 0.25f*Screen.height;

  		// pixelInset returns a Rect copy, so each change must be assigned back. At 1920 by 1080
  		// this gives width 1286.4, height 270, x 710.4 and y 270.
  		Rect inset = t.pixelInset;
  		inset.width = k;
  		t.pixelInset = inset;
  		inset = t.pixelInset;
  		inset.height = l;
  		t.pixelInset = inset;
  		inset = t.pixelInset;
  		inset.x = m;
  		t.pixelInset = inset;
  		inset = t.pixelInset;
  		inset.y = n;
  		t.pixelInset = inset;
      	 }
 
}
public class Joystick2 : MonoBehaviour {
   public GUITexture t2;

   	public void Awake (){
  		float p = 0.67f*Screen.width;
  		// This area has the same width and x as Joystick1 but sits at y 0, leaving a gap of 0.02
  		// of the screen height below Joystick1.
  		float q = 0.23f*Screen.height;
  		float r = 0.37f*Screen.width;
  		int s = 0 * Screen.height;

  		Rect inset = t2.pixelInset;
  		inset.width = p;
  		t2.pixelInset = inset;
  		inset = t2.pixelInset;
  		inset.height = q;
  		t2.pixelInset = inset;
  		inset = t2.pixelInset;
  		inset.x = r;
  		t2.pixelInset = inset;
  		inset = t2.pixelInset;
  		inset.y = s;
  		t2.pixelInset = inset;
      	 }
 
}
public class Joystick3 : MonoBehaviour {
   public GUITexture t3;

   	public void Awake (){
  		float u = 0.155f*Screen.width;
  		float v = 0.78f*Screen.height;
  		int w = 0 * Screen.width;
  		int x = 0 * Screen.height;

  		Rect inset = t3.pixelInset;
  		inset.width = u;
  		t3.pixelInset = inset;
  		inset = t3.pixelInset;
  		inset.height = v;
  		t3.pixelInset = inset;
  		inset = t3.pixelInset;
  		inset.x = w;
  		t3.pixelInset = inset;
  		inset = t3.pixelInset;
  		inset.y = x;
  		t3.pixelInset = inset;
      	 }
 
}
public class Joystick4 : MonoBehaviour {
   public GUITexture t4;

   	public void Awake (){
  		float y = 0.155f*Screen.width;
  		float z = 0.78f*Screen.height;
  		// Starting at x = 0.17 of the width places this strip just right of Joystick3's 0.155-wide
  		// strip.
  		float aa = 0.17f*Screen.width;
  		int ab = 0 * Screen.height;

  		Rect inset = t4.pixelInset;
  		inset.width = y;
  		t4.pixelInset = inset;
  		inset = t4.pixelInset;
  		inset.height = z;
  		t4.pixelInset = inset;
  		inset = t4.pixelInset;
  		inset.x = aa;
  		t4.pixelInset = inset;
  		inset = t4.pixelInset;
  		inset.y = ab;
  		t4.pixelInset = inset;
      	 }

     
}
