using UnityEngine;

[System.Serializable]
public class MenuSound : MonoBehaviour
{
	public AudioClip menu;		
	public AudioClip loadSound;
	public bool callOnce;

	void Awake () 
	{
			
		//não destroy quando carrega cena
		DontDestroyOnLoad(this);
	}
	
	void Start () 
	{
		// if is toca, nao toca
		if( Global.isMusicAllowed == true && !audio.isPlaying && Global.isMusicON == false) {
			audio.loop = true;
			audio.volume = 1;
			audio.clip = menu;
			audio.Play();
			Global.isMusicON = true;
		}
	}

	void Update ()
	{
		// On loading scenes, music stops once; during a competition no load sound is played and
		// callOnce stays false, so Stop is called again every frame.
		if(Global.sceneControl == "Loading_Mangueira" || 
		   Global.sceneControl == "Loading_Paleteada" || Global.sceneControl == "Loading_Dalrevan")
			if(Global.isMusicAllowed == true && callOnce == false) {
				audio.Stop();
				if( Global.isPlayingCompeticao == false) {
					callOnce = true;
					audio.clip = loadSound;
					audio.Play();
				}
			}

		if( Global.sceneControl == "Loading_Competicao" && Global.isMusicAllowed == true && callOnce == false) {
			callOnce = true;
			audio.Stop();
			audio.clip = loadSound;
			audio.Play();
		}

		// Volume is set again every frame; inGame overrides the music setting and mutes the track.
		if( Global.isMusicAllowed == false) 
			this.audio.volume = 0;	

		if (Global.isMusicAllowed == true)
			this.audio.volume = 1;
			
		if(Global.inGame == true)
		{
			this.audio.volume = 0;
		}
				
		else if (Global.inGame == false && Global.isMusicAllowed == true)
			this.audio.volume = 1;

		// Back on the menu after a load sound, the menu music plays again and the next loading
		// scene may play its sound once more.
		if(Global.sceneControl == "Menu" && callOnce == true) {
			callOnce = false;
			audio.clip = menu;
			audio.Play();
		}
	}
}
