using UnityEngine;
using System.Collections;

/// <summary>
/// Mangueira's countdown, shown on the label named "Countdown" as whole seconds left.
/// Mangueira calls it once per one-second tick.
/// </summary>
[System.Serializable]
public class Countdown : MonoBehaviour
{
	// The aparte lasts 45 seconds.
	public static float tempoAparte = 45;
	
	/// <summary>
	/// Receives the seconds already spent in the aparte and shows what is left of the 45.
	/// </summary>
	public static void recebeTempoAparte ( float tempoDecorrido ){
		MostraTempo(tempoAparte - tempoDecorrido);
	}
	
	/// <summary>
	/// Receives the seconds left for the pechada and shows them as they are.
	/// </summary>
	public static void recebeTempoPechada ( float tempoRestante ){
		MostraTempo(tempoRestante);
	}
	
	/// <summary>
	/// Looks up the "Countdown" label by name on every call, so a label with that name must
	/// exist. Never shows less than 0.
	/// </summary>
	static void MostraTempo ( float segundos ){
		UILabel countdown = GameObject.Find("Countdown").GetComponent(typeof(UILabel)) as UILabel;
		
		if(segundos < 0)
			segundos = 0;
		countdown.text = ((int)segundos).ToString();
	}
}
