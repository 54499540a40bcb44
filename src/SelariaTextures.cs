/*
 * Start loads the saved material index, which is 0 if unset. Update reapplies it every frame, and
 * an index outside the array throws.
 */
using UnityEngine;

[System.Serializable]
public class SelariaTextures : MonoBehaviour
{
	public Material[] materials;
	
	public virtual void  Start (  ){
		Global.selariaTexture = PlayerPrefs.GetInt ("Selaria Material");
	}
	
	public virtual void  Update (  ){
		renderer.material=materials[Global.selariaTexture];
	}
	
	public virtual void  Main (  ){
	}
}
