/*
 * Destroys whatever object's collider enters this object's trigger.
 */
using UnityEngine;

public class MainDestroy : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        Destroy(other.gameObject);
    }
}
