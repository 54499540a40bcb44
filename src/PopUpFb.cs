/*
 * Every frame, sets the object's local z to -50 when Global.isPopUpFbAllowed is true and to -2000
 * otherwise, keeping x and y.
 */
using UnityEngine;

[System.Serializable]
public class PopUpFb : MonoBehaviour
{
	void Update ()
	{
		if (Global.isPopUpFbAllowed == true)
			this.On ();
		else
			this.Off ();
	}
	
	public void On ()
	{
		Vector3 pos = this.transform.localPosition;
		pos.z = -50f;
		transform.localPosition = pos;
	}
	
	public void Off ()
	{
		Vector3 pos = this.transform.localPosition;
		pos.z = -2000.0f;
		transform.localPosition = pos;
	}
}
