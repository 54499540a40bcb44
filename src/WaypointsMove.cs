/*
 * While the static move flag is set, shifts this object's x each frame: right in Paleteada.fase 2
 * and 12, left in 5 and 9. In any other phase, or when move is false, x is set back to
 * defaultPosition.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
using Object = System.Object;

[Serializable]
public class WaypointsMove : MonoBehaviour {
	[NonSerialized]
	public static bool move= false;
	public float defaultPosition = 1;
	public virtual void Start() 
	{	
	}
	
	public virtual void Update() 
	{
		if(move)
		{
			if(Paleteada.fase==2)
				RightMove();
			else if(Paleteada.fase==5)
				LeftMove();
			else if(Paleteada.fase==9)
				LeftMove();
			else if(Paleteada.fase==12)
				RightMove();
			else
				NormalPosition();
		}
		else
			NormalPosition();
	}
	
	public virtual void RightMove() 
	{
		var position = transform.position;
		float newX;
		// The step is one unit per frame: from x = 1, three frames in fase 2 give x = 4, and y and
		// z keep their values.
		position.x = newX = transform.position.x+1;
		Vector3 newPosition;
		transform.position = newPosition = position;
	}
	
	public virtual void LeftMove() 
	{
		var position = transform.position;
		float newX;
		position.x = newX = transform.position.x-1;
		Vector3 newPosition;
		transform.position = newPosition = position;
	}
	
	public virtual void NormalPosition() 
	{
		var position = transform.position;
		float newX;
		position.x = newX = defaultPosition;
		Vector3 newPosition;
		transform.position = newPosition = position;
	}
	
	public void Main() {
	}
}
