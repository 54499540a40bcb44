/*
 * Once the Mangueira level is fully streamed and Global.inputDone is set, clears the flag, spawns
 * the wait screen and loads the level.
 */
using UnityEngine;

[System.Serializable]
public class Loading_Mangueira : MonoBehaviour
{
		public Transform waitScreen;
		
		void Start ()
		{
			Global.sceneControl = "Loading_Mangueira";
		}
		void Update ()
		{
				if( Application.GetStreamProgressForLevel ("Mangueira") == 1 && Global.inputDone == true) {
						Global.inputDone = false;
						Instantiate (waitScreen);
						Application.LoadLevel ("Mangueira");
				} 
		}
}
