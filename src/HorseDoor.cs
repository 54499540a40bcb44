using System;
using UnityEngine;

/**
 * 	Opens the gate in the beginning of the game and closes it in the following phases
 */
[Serializable]
public class HorseDoor : MonoBehaviour
{
		// Save if the door is open or not
		public bool isDoorOpen;

		public HorseDoor ()
		{
		}

		// Function Start, executed ONE TIME in the beggining of the game
		public virtual void Start ()
		{
		}

		// Update is called once per frame
		public virtual void Update ()
		{
				// The gate only swings open during phase 0. It keeps stepping each frame until
				// OpenDoor sets isDoorOpen.
				if (Mangueira.fase == 0 && !isDoorOpen) {
						OpenDoor ();
				}

				// Phases 1 to 3 drive the gate back shut, one step per frame, until CloseDoor
				// clears isDoorOpen. From phase 4 on, the gate is left as it is.
				if (Mangueira.fase == 1 && isDoorOpen) {
						CloseDoor ();
				}

				if (Mangueira.fase == 2 && isDoorOpen) {
						CloseDoor ();
				}

				if (Mangueira.fase == 3 && isDoorOpen) {
						CloseDoor ();
				}
		}

		public virtual void OpenDoor ()
		{
				// The gate turns 10 degrees per frame, so opening from 0 takes nine frames to
				// reach 90.
				float num = transform.eulerAngles.y + 10;
				var vec = transform.eulerAngles;
				vec.y = num;
				transform.eulerAngles = vec;

				// This clamps the overshoot back to exactly 90, so the open angle does not depend
				// on the starting angle.
				if (transform.eulerAngles.y >= 90) {
						int num2 = 90;
						var vec2 = transform.eulerAngles;
						vec2.y = num2;
						transform.eulerAngles = vec2;
						isDoorOpen = true;
				}
		}

		public virtual void CloseDoor ()
		{
				// Unity reports eulerAngles.y in the range 0 to 360. A step below 0 therefore
				// reads back near 350, not as a negative value.
				float num = transform.eulerAngles.y - 10;
				var vec = transform.eulerAngles;
				vec.y = num;
				transform.eulerAngles = vec;

				// The ">= 350" test catches that wrap past zero. Without it, the gate would keep
				// turning backwards forever.
				if (transform.eulerAngles.y <= 0 || transform.eulerAngles.y >= 350) {
						int num2 = 0;
						var vec2 = transform.eulerAngles;
						vec2.y = num2;
						transform.eulerAngles = vec2;
						isDoorOpen = false;
				}

		}

}
