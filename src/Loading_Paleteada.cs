/*
 * Once the Paleteada level is fully streamed and Global.inputDone is set, clears the flag, spawns
 * the wait screen and loads the level.
 */
using UnityEngine;

[System.Serializable]
public class Loading_Paleteada : MonoBehaviour
{
		public Transform waitScreen;
		
		void Start ()
		{
			Global.sceneControl = "Loading_Paleteada";
		}
		void Update ()
		{
				if( Application.GetStreamProgressForLevel ("Paleteada") == 1 && Global.inputDone == true) {
						Global.inputDone = false;
						Instantiate (waitScreen);
						Application.LoadLevel ("Paleteada");
				} 
		}
}
