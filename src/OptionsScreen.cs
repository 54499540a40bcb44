/*
 * Marks the options scene in Global.sceneControl when it starts; Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class OptionsScreen : MonoBehaviour
{
	void Start ()
	{
		Global.sceneControl = "MenuOptions";
	}
	
	void Update ()
	{	
	}
}
