/*
 * Plays a looping theme when music is allowed and keeps its volume at 0 or 1 to match
 * Global.isMusicAllowed. It stops the theme on the menu scene until fadeOut has completed.
 */
using UnityEngine;

[System.Serializable]
public class MusicTema : MonoBehaviour
{
		public AudioClip tema;
		public bool callOnce;
		public float audio1Volume = 1f;
		public float audio2Volume;

		void Start ()
		{
				// if is toca, nao toca
				if (Global.isMusicAllowed == true && !audio.isPlaying) {
						audio.loop = true;
						audio.clip = tema;
						audio.Play ();
				}
		}

		void Update ()
		{
				if (Global.sceneControl == "Menu" && callOnce == false)
						audio.Stop ();
		
				if (Global.isMusicAllowed == false)
						this.audio.volume = 0;
				
				if (Global.isMusicAllowed == true)
						this.audio.volume = 1;
		}
	
		public void fadeIn ()
		{
				if (audio2Volume >= 1) {
						return;
				}
				audio2Volume += 0.1f * Time.deltaTime;
				audio.volume = audio2Volume;

		}
		
		public void fadeOut ()
		{
				// Volume drops 0.6 per second, so from 1 it reaches 0.1 or below in about 1.5
				// seconds; then playback stops and callOnce turns off the stop in Update.
				if (audio1Volume <= 0.1f) {
						audio.Stop ();
						callOnce = true;
						return;
				}
				
				audio1Volume -= 0.6f * Time.deltaTime;
				audio.volume = audio1Volume;
				
				Debug.Log ("audio.volume: " + audio.volume);
		}

		
		
}
