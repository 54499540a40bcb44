/*
 * Plays this object's "open" animation once, on the first frame that Paleteada.isPaleteadaStart
 * reads true.
 */
using UnityEngine;
using System;

[Serializable]
public class Brete : MonoBehaviour {
	public bool isOpenAllowed = true;

	public void Start () {
	}

	public void Update () {
		if (Paleteada.isPaleteadaStart) {
			if (isOpenAllowed) {
				isOpenAllowed = false;
				animation.Play ("open");
			}
		}
	}
}
