using UnityEngine;
using System.Collections;

/// <summary>
/// The crowd. Events raise a trigger; the crowd cheers or boos once through the AudioSource on
/// this object and clears the trigger.
/// </summary>
[System.Serializable]
public class CrowdControl : MonoBehaviour
{
	[System.NonSerialized] public static bool sucessSoundTrigger;
	[System.NonSerialized] public static bool failSoundTrigger;
	
	public AudioClip sucessSound;
	public AudioClip failSound;
	
	void Update ()
	{
		// Cleared even when sound effects are off, so a trigger raised while muted is not
		// played later.
		if(sucessSoundTrigger == true) {
			sucessSoundTrigger = false;
			if(Global.isSoundFXAllowed == true)
				audio.PlayOneShot(sucessSound);
		}
		
		if(failSoundTrigger == true) {
			failSoundTrigger = false;
			if(Global.isSoundFXAllowed == true)
				audio.PlayOneShot(failSound);
		}
	}
}
