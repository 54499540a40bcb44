/*
 * Start loads the saved material index, which is 0 if unset. Update applies that index every
 * frame, and an index outside the array throws.
 */
using UnityEngine;

[System.Serializable]
public class GineteTextures : MonoBehaviour
{
	public Material[] materials;
	
	public virtual void  Start (  ){
		Global.gineteTexture = PlayerPrefs.GetInt ("Ginete Material");
	}
	
	public virtual void  Update (  ){
		renderer.material=materials[Global.gineteTexture];
	}
	
	public virtual void  Main (  ){
	}
}
