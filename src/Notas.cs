/*
 * Draws three grade badges in a row with immediate-mode GUI while Mangueira reports the score as
 * shown and the game as not over. The badges are for the aparte grade and the two pechada grades.
 * Each badge picks one of five textures by the same bands: exactly 10 is green, 9 up to 10 is
 * yellow, 8 up to 9 is light orange, 7 up to 8 is dark orange and below 7 is red. Nothing is kept
 * between frames, so the badges follow the Mangueira values as soon as those change.
 */
using UnityEngine;

[System.Serializable]
public class Notas : MonoBehaviour 
{
	
	public Texture aparteVerde;
	public Texture aparteAmarelo;
	public Texture aparteLaranjaClaro;
	public Texture aparteLaranjaEscuro;
	public Texture aparteVermelho;
	
	public Texture pechada1Verde;
	public Texture pechada1Amarelo;
	public Texture pechada1LaranjaClaro;
	public Texture pechada1LaranjaEscuro;
	public Texture pechada1Vermelho;
	
	public Texture pechada2Verde;
	public Texture pechada2Amarelo;
	public Texture pechada2LaranjaClaro;
	public Texture pechada2LaranjaEscuro;
	public Texture pechada2Vermelho;
	
	/// <summary>
	/// Unity can call OnGUI several times per frame, once per GUI event, so the badges are redrawn
	/// on each of those calls.
	/// </summary>
	public virtual void OnGUI()
	{
		// Draws the badges once the score shows.
		if(Mangueira.isGameOver == false) //se termino o valor da variavel é true, portanto o codigo so sera executado se not termino
		{
			if(Mangueira.showScore == true)
			{
				ShowSprites();
			}
		}
	}
	
	/// <summary>
	/// Rects are fixed pixel positions, 97 by 56 at y 221, and are not scaled to the screen. For
	/// example, an aparte grade of 9.5 fails the test for 10, then falls in 9 up to 10, and draws
	/// the yellow texture at x 455.5. A grade above 10 matches no band, so that badge is left out.
	/// </summary>
	public virtual void ShowSprites()
	{
		// The bands read the unweighted grade aparteNotaTemp, as the pechada bands below do.
		if(Mangueira.aparteNotaTemp == 10)
			GUI.DrawTexture(new Rect(455.5f, 221, 97, 56), aparteVerde);
		else if(Mangueira.aparteNotaTemp >= 9 && Mangueira.aparteNotaTemp < 10)
			GUI.DrawTexture(new Rect(455.5f, 221, 97, 56), aparteAmarelo);
		else if(Mangueira.aparteNotaTemp >= 8 && Mangueira.aparteNotaTemp < 9)
			GUI.DrawTexture(new Rect(455.5f, 221, 97, 56), aparteLaranjaClaro);
		else if(Mangueira.aparteNotaTemp >= 7 && Mangueira.aparteNotaTemp < 8)
			GUI.DrawTexture(new Rect(455.5f, 221, 97, 56), aparteLaranjaEscuro);
		else if(Mangueira.aparteNotaTemp < 7)
			GUI.DrawTexture(new Rect(455.5f, 221, 97, 56), aparteVermelho);
		
		// Second slot, about 121 pixels right of the aparte badge, banded from the first pechada
		// score.
		if(Mangueira.ptsPechada1Temp == 10)
			GUI.DrawTexture(new Rect(576.5f, 221, 97, 56), pechada1Verde);
		else if(Mangueira.ptsPechada1Temp >= 9 && Mangueira.ptsPechada1Temp < 10)
			GUI.DrawTexture(new Rect(576.5f, 221, 97, 56), pechada1Amarelo);
		else if(Mangueira.ptsPechada1Temp >= 8 && Mangueira.ptsPechada1Temp < 9)
			GUI.DrawTexture(new Rect(576.5f, 221, 97, 56), pechada1LaranjaClaro);
		else if(Mangueira.ptsPechada1Temp >= 7 && Mangueira.ptsPechada1Temp < 8)
			GUI.DrawTexture(new Rect(576.5f, 221, 97, 56), pechada1LaranjaEscuro);
		else if(Mangueira.ptsPechada1Temp < 7)
			GUI.DrawTexture(new Rect(576.5f, 221, 97, 56), pechada1Vermelho);
		
		
		// Third slot at x 697 for the second pechada score, with the same five bands.
		if(Mangueira.ptsPechada2Temp == 10)
			GUI.DrawTexture(new Rect(697, 221, 97, 56), pechada2Verde);
		else if(Mangueira.ptsPechada2Temp >= 9 && Mangueira.ptsPechada2Temp < 10)
			GUI.DrawTexture(new Rect(697, 221, 97, 56), pechada2Amarelo);
		else if(Mangueira.ptsPechada2Temp >= 8 && Mangueira.ptsPechada2Temp < 9)
			GUI.DrawTexture(new Rect(697, 221, 97, 56), pechada2LaranjaClaro);
		else if(Mangueira.ptsPechada2Temp >= 7 && Mangueira.ptsPechada2Temp < 8)
			GUI.DrawTexture(new Rect(697, 221, 97, 56), pechada2LaranjaEscuro);
		else if(Mangueira.ptsPechada2Temp < 7)
			GUI.DrawTexture(new Rect(697, 221, 97, 56), pechada2Vermelho);
	}
}
