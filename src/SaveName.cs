/*
 * Start finds the AnimalName label, shows the global horse name and sets the label's z to -1. On
 * click, non-empty label text is saved under Horse Name. If the text is still the prompt, the
 * default name is saved instead.
 */
using UnityEngine;

[System.Serializable]
public class SaveName : MonoBehaviour
{
	public UILabel horseName;
	
	public virtual void  Start (  ){
		// This replaces any label assigned in the Inspector, so a scene object named AnimalName
		// must exist.
		horseName = (UILabel) GameObject.Find("AnimalName").GetComponent(typeof(UILabel));
		horseName.text = Global.animalPlayerName;
		Vector3 posicao = horseName.transform.position;
		posicao.z = -1;
		horseName.transform.position = posicao;
	}
	
	public virtual void  OnClick (  ){
		if(horseName.text != "" )
		{
			if(horseName.text=="Digite aqui o nome") 
			{
				Global.animalPlayerName = "Bandolero Bonanza";
				PlayerPrefs.SetString ("Horse Name", Global.animalPlayerName);
			}
			
			else 
			{
				Global.animalPlayerName = horseName.text;
				PlayerPrefs.SetString ("Horse Name", Global.animalPlayerName);
			}
		}
	}
	
	public virtual void  Main (  ){
	}
}
