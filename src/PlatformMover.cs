/*
 * Moves the object back and forth by step each physics tick, along y when Vert is set and along x
 * otherwise, between its start position and maxAmount beyond it. Start records the origin and the
 * base x scale, and FixedUpdate depends on both.
 */
using UnityEngine;

[System.Serializable]
public class PlatformMover : MonoBehaviour {

	private float Xpos;
	private float Ypos;
	/// <summary>
	/// True while heading back toward the origin. It flips only at either bound, so between bounds
	/// the direction holds.
	/// </summary>
	private bool max;
	public float X;
	public bool Enemy;
	public bool Vert;
	public int maxAmount;
	public float step;
	
	public virtual void Start()
	{
	   Xpos = transform.position.x;
       Ypos = transform.position.y;
       X = transform.localScale.x;
	}
	
	public virtual void FixedUpdate()
	{
		if (Vert)
		{
			// With Ypos = 0, maxAmount = 3 and step = 0.5, the object rises to y = 3, then sinks
			// back to y = 0.
			if (transform.position.y >= Ypos + maxAmount)
				max = true;
			else if (transform.position.y <= Ypos)
				max = false;
				
		}
		else
		{
			if (transform.position.x >= Xpos + maxAmount)
				max = true;
			else if (transform.position.x <= Xpos)
				max = false;
		}
		if (Vert)
			if (!max)
				transform.position = transform.position = new Vector3(transform.position.x, transform.position.y + step, transform.position.z);
			else
				transform.position = transform.position = new Vector3(transform.position.x, transform.position.y - step, transform.position.z);
		else if (!max)
		{
			transform.position = transform.position = new Vector3(transform.position.x + step, transform.position.y, transform.position.z);
			// Enemies face their travel direction: -X while moving in +x, and X while moving back.
			if (this.Enemy)
				transform.localScale = new Vector3(-X, transform.localScale.y, transform.localScale.z);
		}
		else
		{
			transform.position = transform.position = new Vector3(transform.position.x - step, transform.position.y, transform.position.z);
			if (this.Enemy)
				transform.localScale = new Vector3(X, transform.localScale.y, transform.localScale.z);
		}
	}
}
