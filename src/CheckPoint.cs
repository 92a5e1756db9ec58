/*
 * On the first Player-tagged entry, stores 1 under the spawnPoint key in PlayerPrefs and removes
 * the checkpoint, so it fires once.
 */
using UnityEngine;
public class CheckPoint : MonoBehaviour {
public Transform spawnPoint;
public virtual void OnTriggerEnter ( Collider other  ){
        if(other.tag == "Player"){
            PlayerPrefs.SetInt("spawnPoint",1);
            Destroy(gameObject);
        }
    }
}
