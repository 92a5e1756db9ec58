/*
 * Each frame, eases this object's x toward the target's x, leaving y and z alone; followuit set to
 * true holds it in place.
 */
using UnityEngine;
using System;

[Serializable]
public class SmoothFollow2 : MonoBehaviour {
    public Transform target;
    public float distance = 3;
    public float height = 3;
    public float damping = 5;
    public bool smoothRotation = true;
    public float rotationDamping = 10;
    public bool followuit = false;
    public float velocity;
    public float smoothTime;
    public virtual void Update(){
        if (this.followuit == false) {
            // SmoothDamp reads and updates velocity by ref, so that field must persist between
            // frames.
            float newX = Mathf.SmoothDamp(base.transform.position.x, target.transform.position.x, ref this.velocity, this.smoothTime);
            Vector3 pos = base.transform.position;
            float assignedX;
            pos.x = assignedX = newX;
            Vector3 assignedPos;
            base.transform.position = assignedPos = pos;
        }
    }
    public virtual void LateUpdate(){
    }
}
