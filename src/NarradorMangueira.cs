/*
 * Plays one narration clip per call on this object's AudioSource, chosen by the number passed to
 * the method for each moment of the round: start, aparte grade, pechada grade, halfway and end. A
 * clip plays only when Global.isNarracaoAllowed is set and the source is idle, so a call made
 * while a line is still playing is dropped, not queued. A number that matches no clip plays
 * nothing.
 */
using UnityEngine;

[System.Serializable]
public class NarradorMangueira : MonoBehaviour 
{
	
	public AudioClip inicio1;
	public AudioClip inicio2;
	public AudioClip inicio3;
		
	public AudioClip perfeito1;
	public AudioClip perfeito2;
	
	public AudioClip bom1;
	public AudioClip bom2;
	
	public AudioClip regular1;
	public AudioClip regular2;
	
	public AudioClip ruim1;
	public AudioClip ruim2;
	public AudioClip ruim3;
	public AudioClip ruim4;
	
	public AudioClip pechadaBoa1;
	public AudioClip pechadaBoa2;
	public AudioClip pechadaBoa3;
	public AudioClip pechadaMedia;
	public AudioClip pechadaRuim;
	
	public AudioClip metade1;
	public AudioClip metade2;
	
	public AudioClip fim1;
	public AudioClip fim2;
	public AudioClip fim3;
	public AudioClip fim4;
	
	[System.NonSerialized]
	public static int pechada;
	
	/// <summary>
	/// Numbers 1 to 3 select inicio1 to inicio3. At most one branch can match, so the repeated
	/// isPlaying test only guards against talking over a clip started earlier.
	/// </summary>
	public virtual void Inicio (int number)
	{
		if(Global.isNarracaoAllowed)
		{
			if(number == 1 && !audio.isPlaying)
				audio.PlayOneShot(inicio1);
			if(number == 2 && !audio.isPlaying)
				audio.PlayOneShot(inicio2);
			if(number == 3 && !audio.isPlaying)
				audio.PlayOneShot(inicio3);
		}
	}
	
	/// <summary>
	/// 1 and 2 play the perfeito clips, 4 and 5 bom, 6 and 7 regular, and 8 to 11 ruim. Any other
	/// value, 3 included, plays nothing.
	/// </summary>
	public virtual void Aparte (int number)
	{
		if(Global.isNarracaoAllowed)
		{
			if(number == 1 && !audio.isPlaying)
				audio.PlayOneShot(perfeito1);
			if(number == 2 && !audio.isPlaying)
				audio.PlayOneShot(perfeito2);
			
			if(number == 4 && !audio.isPlaying)
				audio.PlayOneShot(bom1);
			if(number == 5 && !audio.isPlaying)
				audio.PlayOneShot(bom2);
			
			if(number == 6 && !audio.isPlaying)
				audio.PlayOneShot(regular1);
			if(number == 7 && !audio.isPlaying)
				audio.PlayOneShot(regular2);
			
			if(number == 8 && !audio.isPlaying)
				audio.PlayOneShot(ruim1);
			if(number == 9 && !audio.isPlaying)
				audio.PlayOneShot(ruim2);
			if(number == 10 && !audio.isPlaying)
				audio.PlayOneShot(ruim3);
			if(number == 11 && !audio.isPlaying)
				audio.PlayOneShot(ruim4);
		}
	}
	
	/// <summary>
	/// 1 to 3 pick one of the three good pechada lines, 4 the medium line and 5 the bad line.
	/// </summary>
	public virtual void Pechada (int number)
	{
		if(Global.isNarracaoAllowed)
		{
			if(number == 1 && !audio.isPlaying)
				audio.PlayOneShot(pechadaBoa1);
			if(number == 2 && !audio.isPlaying)
				audio.PlayOneShot(pechadaBoa2);
			if(number == 3 && !audio.isPlaying)
				audio.PlayOneShot(pechadaBoa3);
			
			if(number == 4 && !audio.isPlaying)
				audio.PlayOneShot(pechadaMedia);

			if(number == 5 && !audio.isPlaying)
				audio.PlayOneShot(pechadaRuim);
		}
	}
	
	/// <summary>
	/// Only 1 and 2 are mapped, to metade1 and metade2.
	/// </summary>
	public virtual void Metade (int number)
	{
		if(Global.isNarracaoAllowed)
		{
			if(number == 1 && !audio.isPlaying)
				audio.PlayOneShot(metade1);
			if(number == 2 && !audio.isPlaying)
				audio.PlayOneShot(metade2);
		}	
	}
	
	/// <summary>
	/// 1 to 4 map to fim1 to fim4. As elsewhere, the call is ignored while a clip is still
	/// sounding.
	/// </summary>
	public virtual void Fim (int number)
	{
		if(Global.isNarracaoAllowed)
		{
			if(number == 1 && !audio.isPlaying)
				audio.PlayOneShot(fim1);
			if(number == 2 && !audio.isPlaying)
				audio.PlayOneShot(fim2);
			if(number == 3 && !audio.isPlaying)
				audio.PlayOneShot(fim3);
			if(number == 4 && !audio.isPlaying)
				audio.PlayOneShot(fim4);
		}
	}
}
