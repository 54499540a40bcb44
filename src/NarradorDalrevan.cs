/*
 * Plays narration clips through this object's AudioSource, in four groups, each clip picked by a
 * number from the caller. Every method does nothing unless Global.isNarracaoAllowed is true. A
 * clip starts only when the source reports it is not playing, so a request made during playback is
 * dropped rather than queued. A number outside a method's range plays nothing.
 */
using UnityEngine;

[System.Serializable]
public class NarradorDalrevan : MonoBehaviour
{
	public AudioClip inicio1;
	public AudioClip inicio2;
	public AudioClip inicio3;
	public AudioClip inicio4;
	public AudioClip inicio5;
	public AudioClip perfeito1;
	public AudioClip perfeito2;
	public AudioClip bom1;
	public AudioClip bom2;
	public AudioClip fraca1;
	public AudioClip fraca2;
	public AudioClip media;
	public AudioClip erro1;
	public AudioClip erro2;
	public AudioClip metade1;
	public AudioClip metade2;
	public AudioClip fim1;
	public AudioClip fim2;
	public AudioClip fim3;
	public AudioClip fim4;
	
	/// <summary>
	/// Numbers 1 to 5 map to inicio1 to inicio5.
	/// </summary>
	public virtual void  Inicio ( int number   ){
		if(Global.isNarracaoAllowed){
			//NARRACAO DE INICIO
			if(number==1 && !this.audio.isPlaying){this.audio.PlayOneShot(inicio1);}
			if(number==2 && !this.audio.isPlaying){this.audio.PlayOneShot(inicio2);}
			if(number==3 && !this.audio.isPlaying){this.audio.PlayOneShot(inicio3);}
			if(number==4 && !this.audio.isPlaying){this.audio.PlayOneShot(inicio4);}
			if(number==5 && !this.audio.isPlaying){this.audio.PlayOneShot(inicio5);}
		}
	}
	
	/// <summary>
	/// The mapping is 1 and 2 to perfeito1 and perfeito2, 3 and 4 to bom, 5 and 6 to fraca, 7 to
	/// media, and 8 and 9 to erro.
	/// </summary>
	public virtual void  Esbarrada ( int number   ){
		if(Global.isNarracaoAllowed)
		{
			//ESBARRADA
			if(number==1 && !this.audio.isPlaying){this.audio.PlayOneShot(perfeito1);}
			if(number==2 && !this.audio.isPlaying){this.audio.PlayOneShot(perfeito2);}
			if(number==3 && !this.audio.isPlaying){this.audio.PlayOneShot(bom1);}
			if(number==4 && !this.audio.isPlaying){this.audio.PlayOneShot(bom2);}
			if(number==5 && !this.audio.isPlaying){this.audio.PlayOneShot(fraca1);}
			if(number==6 && !this.audio.isPlaying){this.audio.PlayOneShot(fraca2);}
			if(number==7 && !this.audio.isPlaying){this.audio.PlayOneShot(media);}
			if(number==8 && !this.audio.isPlaying){this.audio.PlayOneShot(erro1);}
			if(number==9 && !this.audio.isPlaying){this.audio.PlayOneShot(erro2);}
		}
	}
	
	/// <summary>
	/// Numbers 1 and 2 map to metade1 and metade2.
	/// </summary>
	public virtual void  MeiaProva ( int number   ){
		if(Global.isNarracaoAllowed)
		{
			//NARRACAO no meio
			if(number==1 && !this.audio.isPlaying){this.audio.PlayOneShot(metade1);}
			if(number==2 && !this.audio.isPlaying){this.audio.PlayOneShot(metade2);}
		}
	}

	/// <summary>
	/// Numbers 1 to 4 map to fim1 to fim4.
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
	
	public virtual void  Main (  ){
	}
}
