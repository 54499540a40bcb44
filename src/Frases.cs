using UnityEngine;
using System.Collections;

/// <summary>
/// Mangueira's phrase line, shown on the label named "Frases".
/// </summary>
[System.Serializable]
public class Frases : MonoBehaviour
{	
	public static string fraseEmpty = string.Empty;
	public static string frase1 = "Separe os dois novilhos! Deslize para cima para andar e toque nas laterais para virar.";
	public static string frase2 = "Os novilhos estão juntos. Afaste um do outro!";
	public static string frase3 = "Os novilhos estão se separando. Continue!";
	public static string frase4 = "Novilhos separados! Mantenha-os assim.";
	public static string frase5 = "Os novilhos estão saindo da mangueira.";
	public static string frase7 = "O primeiro novilho saiu. Prepare-se para a pechada!";
	public static string frase8 = "Aproxime-se do novilho para pechar.";
	public static string frase9 = "Toque com dois dedos para pechar o novilho.";
	public static string frase10 = "Pechada feita!";
	public static string frase11 = "O terceiro novilho está saindo.";
	public static string frase12 = "O quarto novilho está saindo.";
	
	/// <summary>
	/// Looks up the "Frases" label by name on every call, so a label with that name must exist.
	/// 0 clears; 1 start (separate the calves); 2, 3 and 4 the calves' distance (4 or less, 4 to 7,
	/// 7 or more); 5 calves leaving; 7 first calf out; 8 and 9 alternate while the pechada is
	/// awaited; 10 pechada made; 11 and 12 the third and fourth calves leave. Other numbers
	/// (6 among them) leave the text unchanged.
	/// </summary>
	public static void  recebeFrase ( int numFrase  ){
	
	 UILabel frases = GameObject.Find("Frases").GetComponent(typeof(UILabel)) as UILabel;
	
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
	case 7:
		frases.text =  frase7; frases.color = new Color(1f,1f,1f,1f);
		break;
	case 8:
		frases.text =  frase8; frases.color = new Color(1f,1f,1f,1f);
		break;
	case 9:
		frases.text =  frase9; frases.color = new Color(1f,1f,1f,1f);
		break;
	case 10:
		frases.text =  frase10; frases.color = new Color(1f,1f,1f,1f);
		break;
	case 11:
		frases.text =  frase11; frases.color = new Color(1f,1f,1f,1f);
		break;
	case 12:
		frases.text =  frase12; frases.color = new Color(1f,1f,1f,1f);
		break;
	}
}

}
