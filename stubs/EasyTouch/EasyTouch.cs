// Stand-in for the EasyTouch plug-in: the Gesture a touch or swipe makes, and the dispatch that
// hands it to every active component that has the message (On_TouchStart, On_TouchUp, On_Swipe,
// On_SwipeEnd, On_TouchStart2Fingers). The host calls Send when the player touches or swipes.
using UnityEngine;

public class EasyTouch
{
	public enum SwipeType { None, Left, Right, Up, Down }

	public static void Send(string message, Gesture gesture)
	{
		foreach (GameObject go in new System.Collections.Generic.List<GameObject>(Engine.Objects))
			if (go.active)
				go.SendMessage(message, gesture, SendMessageOptions.DontRequireReceiver);
	}
}

public class Gesture
{
	public Vector2 position, deltaPosition, swipeVector;
	public EasyTouch.SwipeType swipe;

	/// <summary>The swipe's angle in degrees, counter-clockwise from the right.</summary>
	public float GetSwipeOrDragAngle() { return Mathf.Atan2(swipeVector.y, swipeVector.x) * Mathf.Rad2Deg; }
}
