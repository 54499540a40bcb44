/*
 * Sets up the Custom scene and loads the saved horse name. An empty value (what PlayerPrefs
 * returns when nothing is saved) or the default name is replaced by the prompt text, and only then
 * is the label updated.
 */
using UnityEngine;


[System.Serializable]
public class Custom : MonoBehaviour
{
	public UILabel horseName;
	
	public virtual void  Start (  ){
		Global.sceneControl="Custom";
		Time.timeScale=1;
		Global.animalPlayerName = PlayerPrefs.GetString ("Horse Name");
		if(Global.animalPlayerName == ""||Global.animalPlayerName=="Bandolero Bonanza"){Global.animalPlayerName="Digite aqui o nome";horseName.text=Global.animalPlayerName;}
	}
	
	public virtual void  Update (  ){
	}
	
	public virtual void  Main (  ){
	}
}
