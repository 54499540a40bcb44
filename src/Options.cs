/*
 * Links three checkboxes to the Global sound-effect, music and narration flags. Start finds each
 * checkbox by object name and sets its state from the matching flag. OnClick runs on whichever
 * checkbox holds this component; it plays a click sound and copies that checkbox's state back into
 * its flag.
 */
using UnityEngine;

[System.Serializable]
public class Options : MonoBehaviour
{
		UICheckbox checkboxFX;
		UICheckbox checkboxMusica;
		UICheckbox checkboxNarrador;
		
		public AudioClip clickSound;

		void Start ()
		{
				// GameObject.Find looks up by exact name, so the scene objects must keep these
				// names for both Start and the name checks in OnClick to match.
				checkboxFX = (UICheckbox)GameObject.Find ("Checkbox-FX").GetComponent (typeof(UICheckbox));
				if (Global.isSoundFXAllowed == true)
						checkboxFX.isChecked = true;
				else
						checkboxFX.isChecked = false;

				checkboxMusica = (UICheckbox)GameObject.Find ("Checkbox-Musica").GetComponent (typeof(UICheckbox));
				if (Global.isMusicAllowed == true)
						checkboxMusica.isChecked = true;
				else
						checkboxMusica.isChecked = false;
				
				checkboxNarrador = (UICheckbox)GameObject.Find ("Checkbox-Narrador").GetComponent(typeof(UICheckbox));
				if (Global.isNarracaoAllowed == true)
					checkboxNarrador.isChecked = true;
				else
					checkboxNarrador.isChecked = false;

		}
	
		void OnClick()
		{
			// The click sound is skipped while this source is already playing, so rapid clicks do
			// not stack.
			if (Global.isSoundFXAllowed == true && !audio.isPlaying)
				audio.PlayOneShot(clickSound);
			
			if (this.gameObject.name == "Checkbox-FX")
				this.CheckFX ();
			
			if (this.gameObject.name == "Checkbox-Musica")
				this.CheckMusic ();

			if(this.gameObject.name == "Checkbox-Narrador" )
				this.CheckNarrador ();
			
		}
			
			

		void CheckFX ()
		{
				if (checkboxFX.isChecked)
						Global.isSoundFXAllowed = true;
				else
						Global.isSoundFXAllowed = false;

				Debug.Log ("Efeitos Sonoros: " + Global.isSoundFXAllowed);
		}

		void CheckMusic ()
		{
			
				if (checkboxMusica.isChecked)
						Global.isMusicAllowed = true;
				else
						Global.isMusicAllowed = false;
						
				Debug.Log ("Musica: " + Global.isMusicAllowed);
		}
		
		void CheckNarrador ()
		{

				if (checkboxNarrador.isChecked)
						Global.isNarracaoAllowed = true;
				else
						Global.isNarracaoAllowed = false;
						
				Debug.Log ("Narração: " + Global.isNarracaoAllowed);
		}
}
