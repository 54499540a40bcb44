using UnityEngine;
using System.Collections;

/// <summary>
/// The title screen. Once the Facebook pop-up has been answered (YES or NO, see onClickControl)
/// a touch on the screen (TouchMenus sets Global.inputDone) goes to the Menu, behind the wait
/// screen, as the Loading_* scripts do.
/// </summary>
[System.Serializable]
public class Title : MonoBehaviour
{
		public Transform waitScreen;
		
		void Start ()
		{
			// onClickControl's YES/NO branch only answers while the scene says "Title".
			Global.sceneControl = "Title";
		}
		void Update ()
		{
				// The Splash in this scene writes its own name in its Start, which may run after
				// ours; the title takes the scene back.
				if( Global.sceneControl == "Splash")
						Global.sceneControl = "Title";
				
				// Touches made while the pop-up is still up don't count towards leaving the title.
				if( Global.isPopUpFbAllowed == true) {
						Global.inputDone = false;
						return;
				}
				
				// Clearing the flag keeps the load from firing twice.
				if( Application.GetStreamProgressForLevel ("Menu") == 1 && Global.inputDone == true) {
						Global.inputDone = false;
						Instantiate (waitScreen);
						Application.LoadLevel ("Menu");
				} 
		}
}
