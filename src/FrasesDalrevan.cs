using UnityEngine;
using System.Collections;

/// <summary>
/// Dalrevan's phrase line, shown on the label named "Frases".
/// </summary>
[System.Serializable]
public class FrasesDalrevan : MonoBehaviour
{	
	public static string fraseEmpty = string.Empty;
	public static string frase1 = "Deslize para cima para correr até a primeira marca";
	public static string frase2 = "Primeira marca! Corra até a segunda";
	public static string frase3 = "Segunda marca! Corra até a terceira";
	public static string frase4 = "Terceira marca! Prepare-se para frear";
	public static string frase5 = "Freie agora! Toque com dois dedos";
	
	/// <summary>
	/// Looks up the "Frases" label by name on every call, so a label with that name must exist.
	/// 0 clears; 1 run to the first mark; 2, 3 and 4 after the first, second and third marks;
	/// 5 brake now. Other numbers leave the text unchanged.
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
	}
}

}
