/*
 * Swings this object about its Y axis 10 degrees per frame as the shared Mangueira.fase changes:
 * phases 0, 3, 5 and 7 open it, 1, 2, 4 and 6 close it, and isDoorOpen ends the stepping at either
 * stop.
 */
using UnityEngine;

public class CalfDoor : MonoBehaviour {
	public bool isDoorOpen;
	
	public virtual void Update() {
		if(Mangueira.fase == 0 && isDoorOpen == false) {
			OpenDoor();
		}
		if(Mangueira.fase == 1 && isDoorOpen == true) {
			CloseDoor();
		}
		if(Mangueira.fase == 2 && isDoorOpen == true) {
			CloseDoor();
		}
		if(Mangueira.fase == 3 && isDoorOpen == false) {
			OpenDoor();
		}
		if(Mangueira.fase == 4 && isDoorOpen == true) {
			CloseDoor();
		}
		if(Mangueira.fase == 5 && isDoorOpen == false) {
			OpenDoor();
		}
		if(Mangueira.fase == 6 && isDoorOpen == true) {
			CloseDoor();
		}
		if(Mangueira.fase == 7 && isDoorOpen == false) {
			OpenDoor();
		}
	}
	
	public virtual void OpenDoor() {
		Vector3 angles = transform.eulerAngles;
		angles.y = angles.y + 10;
		transform.eulerAngles = angles;
		// Starting at 0, nine calls reach 90, where the angle is clamped.
		if(transform.eulerAngles.y >= 90) {
			angles = transform.eulerAngles;
			angles.y = 90;
			transform.eulerAngles = angles;
			isDoorOpen = true;
		}
	}
	
	public virtual void CloseDoor() {
		Vector3 angles = transform.eulerAngles;
		angles.y = angles.y - 10;
		transform.eulerAngles = angles;
		// Y reads back in the 0–360 range, so a step past zero lands near 350; the second test
		// catches that.
		if(transform.eulerAngles.y <= 0 || transform.eulerAngles.y >= 350) {
			angles = transform.eulerAngles;
			angles.y = 0;
			transform.eulerAngles = angles;
			isDoorOpen = false;
		}
	}
}
