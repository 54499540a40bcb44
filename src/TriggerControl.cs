/*
 * Hidden trigger volume that sets Paleteada.isHorsePositionOk while the object named
 * HorsePaleteada is inside it and clears it on exit.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
using Object = System.Object;

[Serializable]
public class TriggerControl : MonoBehaviour {
	public virtual void Awake() 
	{
		renderer.enabled= false;
	}
	
	public virtual void OnTriggerEnter(Collider other) 
	{
		// Matched by object name only.
		if(other.gameObject.name == "HorsePaleteada")
			Paleteada.isHorsePositionOk = true;
	}
	
	public virtual void OnTriggerExit(Collider other) 
	{
		if(other.gameObject.name == "HorsePaleteada")
			Paleteada.isHorsePositionOk = false;
	}
	
	public virtual void Update() {	
		
	}
	
	public void Main() {	
	}
}
