/*
 * Drives one animal through the phases held in Mangueira.fase. In phase 0, EntradaAni walks it
 * past three entry points and then sets phase 1. In phases 1 and 2, FixedUpdate steers it away
 * from the horse and the calf, toward the calf, or back into the arena when Mangueira.novilho2Out
 * is set. In phase 3, SaidaAni walks it out and destroys it. The steering methods set
 * isNovilhoMoving, and Update reads that flag to choose between the idle, walk and run clips.
 */
using UnityEngine;
using System;

[Serializable]
public class Novilho2 : MonoBehaviour {
	private float currentSpeed;
	private float randomSpeed;
	private float rotateSpeed;
	private float speed = 10;
	private float walkSpeed = 5;
	private float walkAnimSpeed = 3;
	private float turnSpeed = 2;

	public Transform targetHorse;
	public Transform targetCalf;
	public Transform me;

	/// <summary>
	/// Static, so every instance writes this field in its FixedUpdate and readers see the value
	/// from whichever instance ran last.
	/// </summary>
	public static float horseDistance;
	/// <summary>
	/// Fear radius, drawn once in Start; the int overload of Random.Range excludes the maximum, so
	/// this is a whole number from 3 to 6.
	/// </summary>
	private float randomFear;
	public static bool isHorseNear;

	private RaycastHit hit;
	private RaycastHit hit2;
	private Quaternion rot;
	private Quaternion rot2;
	private Vector3 dir;
	private Vector3 dir2;

	/// <summary>
	/// Seconds of walking in BackArena; it is static and nothing in this class resets it, so once
	/// it reaches zero, later BackArena calls only clear Mangueira.novilho2Out.
	/// </summary>
	public static float timer = 1;
	public static bool turnOnce;

	public Transform spot1;
	public Transform spot2;
	public Transform spot0Right;
	public Transform spot0Left;

	public bool goToPoint1;
	public bool goToPoint2;
	public bool canExit;

	public float point1;
	public float point2;
	public float point0Right;
	public float point0Left;

	public Transform entrada1;
	public Transform entrada2;
	public Transform entrada3;

	public bool goToEntrada1;
	public bool goToEntrada2;
	public bool goToEntrada3;

	public float distEntrada1;
	public float distEntrada2;
	public float distEntrada3;

	public bool isNovilhoMoving;

	public void Start () {
		randomFear = UnityEngine.Random.Range(3, 7);

		animation.CrossFade("idle");
		// Looping wrap modes keep each clip repeating for as long as CrossFade keeps requesting it
		// every frame.
		animation["idle"].wrapMode = WrapMode.Loop;
		animation["walk"].wrapMode = WrapMode.Loop;
		animation["run"].wrapMode = WrapMode.Loop;
		animation["walk"].speed = 2;
		animation["run"].speed = 1.5f;
	}

	public void Update () {
		//FSM
		if (Mangueira.fase == 0)
			EntradaAni();

		//ANIMACOES
		if (walkSpeed <= 3) {
			if (isNovilhoMoving)
				animation.CrossFade ("walk");
		}
		else if (walkSpeed >= 3.1f){
			if (isNovilhoMoving)
				animation.CrossFade ("run");
		}

		if (isNovilhoMoving == false)
			animation.CrossFade ("idle");
	}

	public void FixedUpdate () {
		horseDistance = Vector3.Distance (me.transform.position, targetHorse.transform.position);

		// Example: with randomFear 4, a horse 3.5 units away counts as near and one 4.2 units away
		// does not.
		if (horseDistance <= randomFear)
			isHorseNear = true;
		else
			isHorseNear = false;

		//FSM
		if (Mangueira.fase == 1) {
			if (Mangueira.novilho2Out == false) {
				if (isHorseNear) {
					isNovilhoMoving = true;
					FearOfHorse ();
				} else
					isNovilhoMoving = false;
			} else {
				BackArena ();
			}

			if (Mangueira.distance <= 2)
				FearOfCalf ();
		}

		//FSM
		if (Mangueira.fase == 2) {
			if (Mangueira.novilho2Out == false) {
				if (isHorseNear)
					FearOfHorse ();
				else if (Mangueira.isCalfNear == false)
					TrytoGetCalf ();

				if (Mangueira.distance <= 2)
					FearOfCalf ();
			} else {
				BackArena ();
			}

			// Together with the check inside the first branch, this makes FearOfCalf run within 2
			// units whatever novilho2Out holds.
			if (Mangueira.distance <= 2 && Mangueira.novilho2Out)
				FearOfCalf ();
		}

		if (Mangueira.fase == 3)
			SaidaAni ();
		
	}

	/// <summary>
	/// Turns away from the calf and walks at half walkSpeed, which is 2.5 units per second with the
	/// initial speed of 5.
	/// </summary>
	public void FearOfCalf() {
		dir = (targetCalf.position - transform.position).normalized;
		
		// If anything other than this object lies within 1 unit ahead, its surface normal, scaled
		// by 10, outweighs the unit-length direction and bends the heading off the obstacle.
		if (Physics.Raycast (transform.position, transform.forward, out hit, 1)) {
			if (hit.transform != transform) {
				dir += hit.normal * 10;
			}
		}
		
		// The direction is negated so the animal faces away from the calf rather than toward it.
		rot = Quaternion.LookRotation (dir *(-1));

		// The blend factor is deltaTime times 2, so with a 0.02 second step each call covers 4
		// percent of the remaining angle.
		transform.rotation = Quaternion.Slerp (transform.rotation, rot, Time.deltaTime * 2);
		Quaternion flatRot = transform.rotation;
		// Zeroing the x and z quaternion components leaves only y and w, so the turn is kept to
		// the vertical axis.
		flatRot.z = 0;
		transform.rotation = flatRot;
		flatRot = transform.rotation;
		flatRot.x = 0;
		transform.rotation = flatRot;
		isNovilhoMoving = true;

		transform.position += transform.forward * ((walkSpeed/2) * Time.deltaTime);
	}

	/// <summary>
	/// On the first call it spins nine times by 20 degrees, 180 degrees in all, and then walks at
	/// half speed until timer runs out. After that it clears Mangueira.novilho2Out so that
	/// FixedUpdate returns to its normal branches.
	/// </summary>
	public void BackArena() {
		if (turnOnce == false) {
			animation.CrossFade ("walk");
			turnOnce = true;
			for (int i = 0; i < 9; i++) {
			 transform.eulerAngles = transform.eulerAngles + new Vector3 (0, 20, 0);
			}
		}

		if (timer > 0) {
			timer -= Time.deltaTime;
			transform.position += transform.forward * ((walkSpeed/2) * Time.deltaTime);
		} else {
			Mangueira.novilho2Out = false;
			animation.CrossFade ("idle");
		}
	}

	/// <summary>
	/// Works like FearOfCalf, but with obstacle weight 20 and full walkSpeed, so it flees the horse
	/// twice as fast.
	/// </summary>
	public void FearOfHorse() {
		dir = (targetHorse.position - transform.position).normalized;

		if (Physics.Raycast (transform.position, transform.forward, out hit, 1)) {
			if (hit.transform != transform) {
				dir += hit.normal * 20;
			}
		}

		rot = Quaternion.LookRotation (dir *(-1));

		transform.rotation = Quaternion.Slerp (transform.rotation, rot, Time.deltaTime * 2);
		Quaternion flatRot = transform.rotation;
		flatRot.z = 0;
		transform.rotation = flatRot;
		flatRot = transform.rotation;
		flatRot.x = 0;
		transform.rotation = flatRot;
		isNovilhoMoving = true;

		transform.position += transform.forward * (walkSpeed * Time.deltaTime);
	}

	/// <summary>
	/// Faces toward the calf with a slower blend of deltaTime and only advances while
	/// Mangueira.distance is above 4. At 4 or less it stops, unless the horse is near, in which
	/// case FearOfHorse has already set it moving.
	/// </summary>
	public void TrytoGetCalf() {
		dir2 = (targetCalf.position - transform.position).normalized;

		if (Physics.Raycast (transform.position, transform.forward, out hit2, 1)) {
			if (hit2.transform != transform) {
				dir2 += hit2.normal * 20;
			}
		}

		rot2 = Quaternion.LookRotation (dir2);

		if (Mangueira.distance > 4) {
			transform.rotation = Quaternion.Slerp (transform.rotation, rot2, Time.deltaTime);
			Quaternion flatRot = transform.rotation;
			flatRot.z = 0;
			transform.rotation = flatRot;
			flatRot = transform.rotation;
			flatRot.x = 0;
			transform.rotation = flatRot;
			isNovilhoMoving = true;
			transform.position += transform.forward * (walkSpeed * Time.deltaTime);
		} else {
			if (isHorseNear == false) {
				isNovilhoMoving = false;
			}
		}
	}
	
	/// <summary>
	/// Heads to whichever of spot0Right and spot0Left is closer. Once within 1 unit it latches
	/// canExit, then follows spot1 and then spot2, and it is destroyed within 1 unit of spot2. It
	/// advances only while Mangueira.canNovilhoExit is true.
	/// </summary>
	public void SaidaAni() {
		walkAnimSpeed = 3;

		point1 = Vector3.Distance (transform.position, spot1.transform.position);
		point2 = Vector3.Distance (transform.position, spot2.transform.position);
		point0Right = Vector3.Distance (transform.position, spot0Right.transform.position);
		point0Left = Vector3.Distance (transform.position, spot0Left.transform.position);

		if (Mangueira.canNovilhoExit) {
			isNovilhoMoving = true;
			transform.position += transform.forward * (walkAnimSpeed * Time.deltaTime);
		}
		else
			isNovilhoMoving = false;

		if (point0Right < point0Left) {
			if (point0Right > 1)
				transform.LookAt (spot0Right);
			else
				canExit = true;
		}
		else {
			if (point0Left > 1)
				transform.LookAt (spot0Left);
			else
				canExit = true;
		}

		if (canExit) {
			// After goToPoint2 is set, this condition can no longer pass, so the heading stays on
			// spot2.
			if (point1 > 1 && goToPoint2 == false)
				goToPoint1 = true;
			else {
				goToPoint1 = false;
				goToPoint2 = true;
			}
		}

		if (point2 < 1)
			Destroy (gameObject);
		
		// These LookAt calls come after the spot0 one, so after canExit they override it even when
		// the animal has moved more than 1 unit away from spot0.
		if (goToPoint1)
			transform.LookAt (spot1);

		if (goToPoint2) {
			// The destroyed flag is raised as soon as the animal heads for spot2, before the
			// destruction itself.
			Mangueira.novilho2Destroyed = true;
			transform.LookAt (spot2);
		}

			
	}

	public void EntradaAni() {
		// The player stays blocked on every frame of the entry walk until the animal reaches
		// entrada3.
		Global.isPlayerAllowed = false;

		walkAnimSpeed = 3;
		
		distEntrada1 = Vector3.Distance (transform.position, entrada1.transform.position);
		distEntrada2 = Vector3.Distance (transform.position, entrada2.transform.position);
		distEntrada3 = Vector3.Distance (transform.position, entrada3.transform.position);
		
		// The animal moves along its current facing before the waypoint checks, so each LookAt
		// takes effect on the next frame's step.
		transform.position += transform.forward * (walkAnimSpeed * Time.deltaTime);

		isNovilhoMoving = true;
		
		// These checks are chained so that reaching entrada1 latches entrada2 and reaching
		// entrada2 latches entrada3. The later check overrides the earlier one at entrada2.
		if (distEntrada1 > 1 && goToEntrada2 == false)
			goToEntrada1 = true;
		else {
			goToEntrada1 = false;
			goToEntrada2 = true;
			goToEntrada3 = false;
		}
		
		if (distEntrada2 > 1 && goToEntrada3 == false)
			goToEntrada2 = !goToEntrada1;
		else {
			goToEntrada1 = false;
			goToEntrada2 = false;
			goToEntrada3 = true;
		}
		
		// Arriving within 1 unit of entrada3 sets phase 1, which stops Update from calling this
		// method again.
		if (distEntrada3 < 1) {
			animation.CrossFade ("idle");
			Global.isPlayerAllowed = true;

			isNovilhoMoving = false;

			Mangueira.fase = 1;
			walkAnimSpeed = 0;
		}
		
		if (goToEntrada1)
			transform.LookAt (entrada1);
		
		if (goToEntrada2)
			transform.LookAt (entrada2);

		if (goToEntrada3)
			transform.LookAt (entrada3);
	}
}
