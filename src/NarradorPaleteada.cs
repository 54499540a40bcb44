using UnityEngine;
using System.Collections;

/// <summary>
/// Paleteada's narrator. Plays one narration clip per call, chosen by number, through the
/// AudioSource on this object; a call made while another line is playing is dropped.
/// </summary>
[System.Serializable]
public class NarradorPaleteada : MonoBehaviour
{
	public AudioClip guia1;
	public AudioClip guia2;
	public AudioClip guia3;
	public AudioClip guia4;
	public AudioClip paleteada1;
	public AudioClip paleteada2;
	public AudioClip paleteada3;
	public AudioClip paleteada4;
	public AudioClip fim1;
	public AudioClip fim2;
	public AudioClip fim3;
	public AudioClip fim4;
	public AudioClip gameover1;
	public AudioClip gameover2;
	
	/// <summary>
	/// Guiding the steer: IANovilho sends 1-2 for a close guide (1 to 2 points), 3-4 for a far
	/// one (3 to 4 points). Numbers 1 to 4 map to guia1..guia4.
	/// </summary>
	public virtual void  Guia ( int number   ){
		if(Global.isNarracaoAllowed)
		{
			//NARRACAO DA GUIA
			if(number==1 && !this.audio.isPlaying){this.audio.PlayOneShot(guia1);}
			if(number==2 && !this.audio.isPlaying){this.audio.PlayOneShot(guia2);}
			if(number==3 && !this.audio.isPlaying){this.audio.PlayOneShot(guia3);}
			if(number==4 && !this.audio.isPlaying){this.audio.PlayOneShot(guia4);}
		}
	}
	
	/// <summary>
	/// The push (paleteada): 1 perfect, 2 good, 3 so-so, 4 weak, as IANovilho grades the taps.
	/// </summary>
	public virtual void  Paleteada ( int number   ){
		if(Global.isNarracaoAllowed)
		{
			//NARRACAO DA PALETEADA
			if(number==1 && !this.audio.isPlaying){this.audio.PlayOneShot(paleteada1);}
			if(number==2 && !this.audio.isPlaying){this.audio.PlayOneShot(paleteada2);}
			if(number==3 && !this.audio.isPlaying){this.audio.PlayOneShot(paleteada3);}
			if(number==4 && !this.audio.isPlaying){this.audio.PlayOneShot(paleteada4);}
		}
	}
	
	/// <summary>
	/// Numbers 1 to 4 map to fim1..fim4.
	/// </summary>
	public virtual void  FimProva ( int number   ){
		if(Global.isNarracaoAllowed)
		{
			//NARRACAO de fim
			if(number==1 && !this.audio.isPlaying){this.audio.PlayOneShot(fim1);}
			if(number==2 && !this.audio.isPlaying){this.audio.PlayOneShot(fim2);}
			if(number==3 && !this.audio.isPlaying){this.audio.PlayOneShot(fim3);}
			if(number==4 && !this.audio.isPlaying){this.audio.PlayOneShot(fim4);}
		}
	}
	
	/// <summary>
	/// Numbers 1 and 2 map to gameover1 and gameover2.
	/// </summary>
	public virtual void  Gameover ( int number   ){
		if(Global.isNarracaoAllowed)
		{
			//NARRACAO de game over
			if(number==1 && !this.audio.isPlaying){this.audio.PlayOneShot(gameover1);}
			if(number==2 && !this.audio.isPlaying){this.audio.PlayOneShot(gameover2);}
		}
	}
}
