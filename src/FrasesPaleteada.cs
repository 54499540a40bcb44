/*
 * Writes one of six fixed Portuguese hint phrases into the UILabel of the object named "Frases",
 * chosen by number. Callers pass 0 to blank the label and 1–6 to show a hint.
 */
using UnityEngine;

[System.Serializable]
public class FrasesPaleteada : MonoBehaviour
{	
	public static string fraseEmpty = string.Empty;
	public static string frase1 = "Deslize para cima para aumentar a velocidade";
	public static string frase2 = "Toque rapidamente para paletear";
	public static string frase3 = "Se mantenha dentro da área em destaque, paralelo ao novilho.";
	public static string frase4 = "Coloque pressão no novilho para uma boa paleteada";
	public static string frase5 = "Deslize o dedo para a direção correta";
	public static string frase6 = "Volte para próximo do novilho ou ele irá escapar!";
	
	public static void  recebeFrase ( int numFrase  ){
	
	 // The label is looked up by name on every call; if no object named "Frases" exists,
	 // GameObject.Find returns null and the GetComponent call throws.
	 UILabel frases = GameObject.Find("Frases").GetComponent(typeof(UILabel)) as UILabel;
	
	// Case 0 clears the text but keeps the current colour, while cases 1–6 also reset the colour
	// to opaque white; any other number changes nothing.
	switch (numFrase)
	{
	case 0:
		frases.text = fraseEmpty;
		break;
	case 1:
		frases.text =  frase1; frases.color = new Color(1f,1f,1f,1f);
		break;
	case 2:
		frases.text =  frase2; frases.color = new Color(1f,1f,1f,1f);
		break;
	case 3:
		frases.text =  frase3; frases.color = new Color(1f,1f,1f,1f);
		break;
	case 4:
		frases.text =  frase4; frases.color = new Color(1f,1f,1f,1f);
		break;
	case 5:
		frases.text =  frase5; frases.color = new Color(1f,1f,1f,1f);
		break;
	case 6:
		frases.text =  frase6; frases.color = new Color(1f,1f,1f,1f);
		break;
	}
}

}
