using UnityEngine;
using System.Collections;

/// <summary>
/// The judges. The end-of-event sequences raise anim; the judges play their animation once and
/// the flag is cleared.
/// </summary>
[System.Serializable]
public class Jurados : MonoBehaviour
{
	[System.NonSerialized] public static bool anim;
	
	void Update ()
	{
		if(anim == true) {
			anim = false;
			if(animation != null)
				animation.Play();
			else
				Debug.Log("Jurados: sem Animation no objeto " + gameObject.name);
		}
	}
}
