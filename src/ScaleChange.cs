/*
 * Writes this object's local scale on its first frame, and again on the first frame that
 * Mangueira.fase exceeds 2.
 */
using UnityEngine;
using System;

[Serializable]
public class ScaleChange : MonoBehaviour {
	public bool scaleUp;
	public bool scaleDown;

	public bool changeOnce;

	public void Start () {
		scaleUp = true;
	}
	
	public void Update () {
		if (Mangueira.fase > 2) {
			if (changeOnce == false) {
				changeOnce = true;
				scaleUp = false;
				scaleDown = true;
			}
		}

		if (scaleUp == true) {
			Debug.Log ("scaleUp");
			// Each flag is cleared as soon as it is handled, so the scale is written only on those
			// two frames.
			scaleUp = false;
			transform.localScale = new Vector3 (0.01592167f, 0.01742018f, 0.03558961f);
		}

		if (scaleDown == true) {
			Debug.Log ("scaleDown");
			scaleDown = false;
			transform.localScale = new Vector3 (0.01592167f, 0.01742018f, 0.03558961f);
		}
	}
}
