/*
 * Sets Global.inputDone on a touch start, unless Global.backButtonPressed is set.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
using Object = System.Object;

[Serializable]
public class TouchMenus : MonoBehaviour {
	public virtual void On_TouchStart(Gesture gesture) 
	{
		if(Global.backButtonPressed == false)
			Global.inputDone = true;
	}
	
	public void Main() {
	}
}
