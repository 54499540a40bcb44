/*
 * Shows the ranking category chosen by the static provaSelect in a label, refreshed every frame.
 */
using UnityEngine;

[System.Serializable]
public class MenuRanking : MonoBehaviour
{		
	[System.NonSerialized] public static int provaSelect = 1;//atributo estatico
	public UILabel provaName;
		
	void Start ()
	{
		Global.sceneControl = "MenuRanking";
		provaName = (UILabel)GameObject.Find("01 Nome Prova").GetComponent(typeof(UILabel));
		// Static fields survive scene loads, so the selection is reset here; values outside 1 to 4
		// leave the label text as it was.
		provaSelect = 1;
	}

	void Update ()
	{	
		if ( provaSelect == 1 )
			provaName.text = "Competição";
		else if ( provaSelect == 2)
			provaName.text = "Mangueira";
		else if ( provaSelect == 3)
			provaName.text = "Dalrevan-Sarmento";
		else if ( provaSelect == 4)
			provaName.text = "Prova de Campo";
	}

}
