/*
 * At start, stretches this object's x scale by screen width over height divided by 1.33; a 1920 by
 * 1080 screen gives about 1.34.
 */
using UnityEngine;
using System;

[Serializable]
public class ScreenAdjust : MonoBehaviour {
  public float X;
  public float Y;
  public float factor1;
  public float factor2;
  public virtual void Start(){
    this.X = Screen.width;
    this.Y = Screen.height;
    this.factor1 = this.X / this.Y / 1.33F;
    this.factor2 = this.Y / this.X / 0.75F;
    this.transform.localScale = new Vector3(this.transform.localScale.x * this.factor1, this.transform.localScale.y, this.transform.localScale.z);
  }
}
