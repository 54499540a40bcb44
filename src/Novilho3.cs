/*
 * Second animal, active in phases 3 to 5. In phase 3, once Mangueira.novilho3canWalk is set, it
 * walks in by way of spot2 and then spot1 and sets phase 4. In phase 4 it runs a waypoint loop
 * until Mangueira.isPechadaDone, plays the "pechada" clip and sets phase 5. In phase 5 it walks
 * out and destroys itself. RandomFrase repeats every 3 seconds during phase 4 and is cancelled in
 * phase 5.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Novilho3 : MonoBehaviour {
	public float walkAnimSpeed = 3;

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

	/// <summary>
	/// Counter read by RandomFrase to alternate between two phrases.
	/// </summary>
	public float temp;

	/// <summary>
	/// Looped in order by RunLeft; it must hold at least one element, because index 0 is read
	/// first.
	/// </summary>
	public Transform[] waypoints;

	int rate = 20;
	private int currentWaypoint = 0;
	int speed = 6;

	public GameObject narrador;
	public bool callOnce;
	public bool callNarradorOnce;
	public bool callPechadaOnce;

	public void Start () {
		animation["idle"].wrapMode = WrapMode.Loop;
		animation["walk"].wrapMode = WrapMode.Loop;
		animation["run"].wrapMode = WrapMode.Loop;
		animation["walk"].speed = 2;
		animation["run"].speed = 1.5f;

		animation.CrossFade("idle");
	}
	
	public void Update () {
		if (Mangueira.fase == 3)
			EntradaAnim ();

		if (Mangueira.fase == 4) {
			// A new coroutine starts every frame. The running branch has no yield, so each
			// coroutine does exactly one step of movement and ends, which makes this a per-frame
			// update.
			StartCoroutine( RunLeft() );
			if (callOnce == false) {
				callOnce = true;
				// The first call is immediate and then repeats every 3 seconds; callOnce stops
				// further schedules from stacking up.
				InvokeRepeating("RandomFrase", 0,3);
			}
		}
		
		if (Mangueira.fase == 5) {
			SaidaAnim ();
			// CancelInvoke is called on every phase 5 frame and cancels all invokes on this
			// behaviour.
			CancelInvoke();
		}
	}



	public void EntradaAnim() {
		if (Mangueira.novilho3canWalk) {
			
			if (callNarradorOnce == false) {
				callNarradorOnce = true;
				// The int range (1,3) gives 1 or 2 as the message argument.
				narrador.SendMessage("Metade", UnityEngine.Random.Range (1,3));			
			}
			
			animation.CrossFade ("walk");

			// point1 holds the distance to spot2 and point2 the distance to spot1, so the entry
			// route runs from spot2 to spot1.
			point1 = Vector3.Distance (transform.position, spot2.transform.position);
			point2 = Vector3.Distance (transform.position, spot1.transform.position);
			
			transform.position += transform.forward * (walkAnimSpeed * Time.deltaTime);
			
			if (point1 > 1 && goToPoint2 == false)
				goToPoint1 = true;
			else {
				goToPoint1 = false;
				goToPoint2 = true;
			}
			
			// Reaching spot1 clears both heading flags and hands control to phase 4.
			if (point2 < 1) {
				goToPoint2 = false;
				goToPoint1 = false;
				Mangueira.fase = 4;
			}
			
			if (goToPoint1)
				transform.LookAt (spot2);
			
			if (goToPoint2)
				transform.LookAt (spot1);
		}
	}
	
	public IEnumerator RunLeft() {
		if (Mangueira.isPechadaDone == false) {
			animation.CrossFade ("run");
			
			transform.LookAt (waypoints [currentWaypoint]);
			// Translate moves along the local forward axis just set by LookAt, at 6 units per
			// second.
			transform.Translate (Vector3.forward * Time.deltaTime * speed);
			
			float dist = Vector3.Distance (waypoints [currentWaypoint].position, transform.position);
			
			if (dist <= 1)
				currentWaypoint++;
			
			// Wraps the index, so with four waypoints index 4 returns to 0.
			if (currentWaypoint > waypoints.Length - 1)
				currentWaypoint = 0;
			
			
		} else {
			// Only the first coroutine to reach the pechada plays it; after 1.5 seconds it sets the
			// phase and clears the flag.
			if (callPechadaOnce)
				yield break;
			callPechadaOnce = true;
			animation.CrossFade ("pechada");
			
			yield return new WaitForSeconds (0.5f);
			
			animation.CrossFade ("idle");
			
			yield return new WaitForSeconds (1);

			Mangueira.fase = 5;
			// Clearing the flag lets Novilho4's run in the next phase start in its moving branch.
			Mangueira.isPechadaDone = false;
		}
	}
	
	public void SaidaAnim() {
		
		// This phrase request is sent on every frame of the exit.
		Frases.recebeFrase (11);
		
		point1 = Vector3.Distance (transform.position, spot1.transform.position);
		point2 = Vector3.Distance (transform.position, spot2.transform.position);
		point0Right = Vector3.Distance (transform.position, spot0Right.transform.position);
		point0Left = Vector3.Distance (transform.position, spot0Left.transform.position);
		
		if (Mangueira.canNovilhoExit) {
			animation.CrossFade ("walk");
			transform.position += transform.forward * (walkAnimSpeed * Time.deltaTime);
		} else {
			animation.CrossFade ("idle");
		}
		
		if (point0Right < point0Left) {
			if (point0Right > 1)
				transform.LookAt (spot0Right);
			else
				canExit = true;
		} else {
			if (point0Left > 1)
				transform.LookAt (spot0Left);
			else
				canExit = true;
		}
		
		if (canExit) {
			if (point1 > 1 && goToPoint2 == false)
				goToPoint1 = true;
			else {
				goToPoint1 = false;
				goToPoint2 = true;
			}
		}
		
		if (point2 < 1)
			Destroy (gameObject);
		
		if (goToPoint1)
			transform.LookAt (spot1);
		
		if (goToPoint2) {
			Mangueira.novilho3Destroyed = true;
			transform.LookAt (spot2);
		}
	}

	/// <summary>
	/// temp counts 1, 2, 3 and so on, so odd calls send phrase 9 and even calls send phrase 8. No
	/// phrase is sent once Mangueira.isPechada1Valid is true.
	/// </summary>
	public void RandomFrase() {
		temp += 1;
		bool par = ((temp % 2) == 0);
		
		if (Mangueira.isPechada1Valid == false) {
			if (par)
				Frases.recebeFrase (8);
			else
				Frases.recebeFrase (9);
		}
	}
}
