/*
 * Start loads the saved material index, which is 0 if unset. Update reapplies it every frame, and
 * an out-of-range index throws.
 */
using UnityEngine;

[System.Serializable]
public class KitTextures : MonoBehaviour
{
	public Material[] materials;
	
	public virtual void  Start (  ){
		Global.kitTexture = PlayerPrefs.GetInt ("Kit Material");
	}
	
	public virtual void  Update (  ){
		renderer.material=materials[Global.kitTexture];
	}
	
	public virtual void  Main (  ){
	}
}
