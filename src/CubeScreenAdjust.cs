/*
 * Declares a component whose Start method has an empty body.
 */
using UnityEngine;
public class CubeScreenAdjust : MonoBehaviour {
public virtual void Start (){
}
}
