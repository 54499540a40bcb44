using UnityEngine;
using System.Collections;

/// <summary>
/// Standings after each event of a competition: the player and the seven bots, best first.
/// Global.provaNumber says which event just ended (onClickControl sets it before loading this
/// scene): 1 Mangueira ranks by the Mangueira points, 2 Dalrevan by the intermediate points
/// (mean of Mangueira and Dalrevan), 3 Paleteada by the overall points (mean of the three).
/// The first three places go to Global.ginete1lugar..3 / animal1lugar..3 for Premio.
///
/// Labels looked up by name (UILabel), one row per place, 1 = first place:
///   Nome1 .. Nome8      rider's name
///   Animal1 .. Animal8  horse's name
///   Pontos1 .. Pontos8  points, three decimals
/// </summary>
[System.Serializable]
public class ResultsDisplay : MonoBehaviour
{
	// The player has no rider name of their own; this stands in its place.
	public string nomeJogador = "Você";
	
	private const int totalCompetidores = 8;
	
	private string[] nomes;
	private string[] animais;
	private float[] pontos;
	
	void Start ()
	{
		// The event buttons load this scene without setting it, and the 02 - menu /
		// 03 - continuar branch of onClickControl needs it.
		Global.sceneControl = "ResultsDisplay";
		
		MontaClassificacao();
		OrdenaClassificacao();
		MostraClassificacao();
		PreenchePodio();
	}
	
	/// <summary>
	/// The player first, then bots 1 to 7, each with the points of the event just ended. Any
	/// provaNumber other than 1 or 2 ranks by the overall points.
	/// </summary>
	void MontaClassificacao ()
	{
		nomes = new string[] { nomeJogador, Global.bot1nome, Global.bot2nome, Global.bot3nome, Global.bot4nome, Global.bot5nome, Global.bot6nome, Global.bot7nome };
		animais = new string[] { Global.animalPlayerName, Global.bot1animal, Global.bot2animal, Global.bot3animal, Global.bot4animal, Global.bot5animal, Global.bot6animal, Global.bot7animal };
		switch (Global.provaNumber)
		{
		case 1:
			pontos = new float[] { Global.pontosMangueira, Global.bot1pontosMangueira, Global.bot2pontosMangueira, Global.bot3pontosMangueira,
				Global.bot4pontosMangueira, Global.bot5pontosMangueira, Global.bot6pontosMangueira, Global.bot7pontosMangueira };
			break;
		case 2:
			pontos = new float[] { Global.pontosIntermediario, Global.bot1pontosIntermediario, Global.bot2pontosIntermediario, Global.bot3pontosIntermediario,
				Global.bot4pontosIntermediario, Global.bot5pontosIntermediario, Global.bot6pontosIntermediario, Global.bot7pontosIntermediario };
			break;
		default:
			pontos = new float[] { Global.pontosTotal, Global.bot1pontosGeral, Global.bot2pontosGeral, Global.bot3pontosGeral,
				Global.bot4pontosGeral, Global.bot5pontosGeral, Global.bot6pontosGeral, Global.bot7pontosGeral };
			break;
		}
	}
	
	/// <summary>
	/// Highest points first. Insertion sort moves an entry only past strictly lower points, so
	/// on a tie the earlier entry (the player, then the lower bot number) keeps the better place.
	/// </summary>
	void OrdenaClassificacao ()
	{
		for (int i = 1; i < totalCompetidores; i++) {
			string nome = nomes[i];
			string animal = animais[i];
			float pts = pontos[i];
			int j = i - 1;
			while (j >= 0 && pontos[j] < pts) {
				nomes[j + 1] = nomes[j];
				animais[j + 1] = animais[j];
				pontos[j + 1] = pontos[j];
				j--;
			}
			nomes[j + 1] = nome;
			animais[j + 1] = animal;
			pontos[j + 1] = pts;
		}
	}
	
	void MostraClassificacao ()
	{
		for (int i = 0; i < totalCompetidores; i++) {
			int lugar = i + 1;
			EscreveLabel("Nome" + lugar, nomes[i]);
			EscreveLabel("Animal" + lugar, animais[i]);
			EscreveLabel("Pontos" + lugar, pontos[i].ToString("0.000", System.Globalization.CultureInfo.InvariantCulture));
		}
	}
	
	void PreenchePodio ()
	{
		Global.ginete1lugar = nomes[0];
		Global.animal1lugar = animais[0];
		Global.ginete2lugar = nomes[1];
		Global.animal2lugar = animais[1];
		Global.ginete3lugar = nomes[2];
		Global.animal3lugar = animais[2];
	}
	
	/// <summary>
	/// A missing label is only logged, so the standings and the podium are still filled.
	/// </summary>
	void EscreveLabel (string nomeLabel, string texto)
	{
		GameObject obj = GameObject.Find(nomeLabel);
		if (obj == null) {
			Debug.Log("ResultsDisplay: label " + nomeLabel + " nao encontrada");
			return;
		}
		UILabel label = obj.GetComponent(typeof(UILabel)) as UILabel;
		if (label != null)
			label.text = texto;
	}
}
