/*
 * Start loads the saved material index, which is 0 if unset. Update applies it every frame, so
 * changes to Global.horseTexture show at once.
 */
using UnityEngine;

[System.Serializable]
public class HorseTextures : MonoBehaviour
{
	public Material[] materials;
	
	public virtual void  Start (  ){
		Global.horseTexture = PlayerPrefs.GetInt ("Horse Material");
	}
	
	public virtual void  Update (  ){
		renderer.material=materials[Global.horseTexture];
	}
	
	public virtual void  Main (  ){
	}
}
