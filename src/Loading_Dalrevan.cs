/*
 * Waits until the Dalrevan level has fully streamed and Global.inputDone is set, then shows
 * waitScreen and loads Dalrevan.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Loading_Dalrevan : MonoBehaviour
{
		public Transform waitScreen;
		
		void Start ()
		{
			Global.sceneControl = "Loading_Dalrevan";
		}
		void Update ()
		{
				if( Application.GetStreamProgressForLevel ("Dalrevan") == 1 && Global.inputDone == true) {
						// Cleared before loading, because this static flag survives the scene load
						// and would otherwise still be set afterwards.
						Global.inputDone = false;
						Instantiate (waitScreen);
						Application.LoadLevel ("Dalrevan");
				} 
		}
}
