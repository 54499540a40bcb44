/*
 * Destroys its object once another component sets the shared static destroyMySelf, clearing that
 * flag and Global.backButtonPressed first.
 */
using UnityEngine;

[System.Serializable]
public class PopUpQuit : MonoBehaviour
{
	[System.NonSerialized] public static bool destroyMySelf;
		
	// Update is called once per frame
	void Update ()
	{
		if (destroyMySelf == true) {
			Global.backButtonPressed = false;
			destroyMySelf = false;
			Destroy (this.gameObject);
		}
		
	}

}
