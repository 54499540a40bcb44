using UnityEngine;
using System.Collections;

/// <summary>
/// Opens the quit pop-up on the back button (Escape). PopUpQuit and onClickControl's QUIT-YES /
/// QUIT-NO branch do the rest; while the pop-up is up, TouchMenus ignores touches.
/// </summary>
[System.Serializable]
public class BackButtonControl : MonoBehaviour
{
	// The PopUpQuit prefab, holding the buttons QUIT-YES and QUIT-NO.
	public Transform popUpQuit;
	
	void Update ()
	{
		// Only one pop-up at a time: the flag stays up until PopUpQuit removes itself.
		if (Input.GetKeyDown(KeyCode.Escape) && Global.backButtonPressed == false) {
			Global.backButtonPressed = true;
			Instantiate(popUpQuit);
		}
	}
}
