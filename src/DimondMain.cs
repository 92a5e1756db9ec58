/*
 * Every frame, reads the StarsLevel key for Level and shows the Dimond1, Dimond2 or Dimond3
 * texture for a value of 1, 2 or 3. Any other value leaves the current texture unchanged.
 */
using UnityEngine;

public class DimondMain : MonoBehaviour {

	public	string		Level;
	
	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		if(PlayerPrefs.GetInt("StarsLevel"+Level)==1)	gameObject.renderer.material.mainTexture=(Texture)Resources.Load("Dimond1");
        if (PlayerPrefs.GetInt("StarsLevel" + Level) == 2) gameObject.renderer.material.mainTexture = (Texture)Resources.Load("Dimond2");
		if(PlayerPrefs.GetInt("StarsLevel"+Level)==3)	gameObject.renderer.material.mainTexture=(Texture)Resources.Load("Dimond3");		
	}
}
