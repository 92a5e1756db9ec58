using UnityEngine;


 public class FollowTransform : MonoBehaviour
 {
 	public Transform targetTransform;
 	public bool faceForward = false;
 	
 	//We ll store the transform in this transform for better performance
 	Transform thisTransform;
    
    public void Start()
    {
       thisTransform = transform;
    }
    
    /// <summary>
    /// Needs targetTransform set; copies position every frame, and facing only when faceForward is
    /// on.
    /// </summary>
    public void Update () 
    {
       //this line  sets the position of this object equal to the target object
       thisTransform.position = targetTransform.position;
       if (faceForward)
       	thisTransform.forward = targetTransform.forward;
    }
   
 }
