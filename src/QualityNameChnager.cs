/*
 * Shows the current graphics quality level as text in a label, updated every frame so it follows
 * changes made elsewhere.
 */
using UnityEngine;

[System.Serializable]
public class QualityNameChnager : MonoBehaviour {
	
	public UILabel textQuality;

	void Start () 
	{
		textQuality = (UILabel)GameObject.Find("Qualidade-Text").GetComponent(typeof(UILabel));
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Each of the six quality levels has its own text; with no default case, any other value
		// leaves the label unchanged.
		switch(QualitySettings.currentLevel)
		{
		case QualityLevel.Fantastic: //level 5
			textQuality.text = "Fantástica";
			break;
		
		case QualityLevel.Beautiful: //level 4
			textQuality.text = "Ótima";
			break;
	
		case QualityLevel.Good: //level 3
			textQuality.text = "Boa";
			break;

		case QualityLevel.Simple: //level 2
			textQuality.text = "Simples";
			break;
			
		case QualityLevel.Fast: //level 1
			textQuality.text = "Baixa";
			break;

		case QualityLevel.Fastest: //level 0
			textQuality.text = "Muito Baixa";
			break;
		}
		
	}
}
