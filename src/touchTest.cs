/*
 * Logs touch positions when a touch starts, and after a swipe logs its direction, vector, angle
 * and horizontal delta.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
using Object = System.Object;

[Serializable]
public class touchTest : MonoBehaviour {
	public string textSample = "";
	public virtual void On_TouchStart(Gesture gesture) 
	{
		Debug.Log("Touch");
		Debug.Log((("Touch in: " + gesture.position)));
	}
	
	public virtual void On_SwipeEnd(Gesture gesture) 
	{
		float angle;
		angle = gesture.GetSwipeOrDragAngle();
		// The angle is written with two decimals and deltaPosition.x with five.
		textSample = (((((("Last swipe : " + gesture.swipe) + " /  vector : " + gesture.swipeVector.normalized) + " / angle : " + angle.ToString("f2")) + " / ") + gesture.deltaPosition.x.ToString("f5")));
		Debug.Log(textSample);
	}
	
	public void Main() {
	}
}
