/*
 * Once the Custom level is fully streamed and Global.inputDone is set, clears the flag, spawns the
 * wait screen and loads the level.
 */
using UnityEngine;

[System.Serializable]
public class Loading_Custom : MonoBehaviour
{
		public Transform waitScreen;
		
		void Start ()
		{
			Global.sceneControl = "Loading_Custom";
		}
		void Update ()
		{
				if( Application.GetStreamProgressForLevel ("Custom") == 1 && Global.inputDone == true) {
						Global.inputDone = false;
						Instantiate (waitScreen);
						Application.LoadLevel ("Custom");
				} 
		}
}
