/*
 * Third animal, active in phases 5 to 7. Phase 5 is also Novilho3's exit phase, so this animal can
 * walk in while that one leaves, gated by Mangueira.novilho4canWalk. It reaches spot1 and sets
 * phase 6, then runs a waypoint loop until Mangueira.isPechadaDone, plays "pechada" and sets phase
 * 7. It then walks out, tells the narrator "Fim", sets phase 8 and destroys itself.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Novilho4 : MonoBehaviour {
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
	/// Looped in order by RunRight; index 0 is read first, so this must not be empty.
	/// </summary>
	public Transform[] waypoints;
	
	int rate = 20;
	private int currentWaypoint = 0;
	int speed = 6;

	public GameObject narrador;
	public bool callOnce;
	public bool callNarradorOnce;
	public bool callPechadaOnce;

	/// <summary>
	/// Counter that alternates RandomFrase between phrases 8 and 9.
	/// </summary>
	public float temp;

	public void Start () {
		animation["idle"].wrapMode = WrapMode.Loop;
		animation["walk"].wrapMode = WrapMode.Loop;
		animation["run"].wrapMode = WrapMode.Loop;
		animation["walk"].speed = 2;
		animation["run"].speed = 1.5f;

		animation.CrossFade("idle");
	}
	
	public void Update () {
		if (Mangueira.fase == 5)
			EntradaAnim ();
		
		if (Mangueira.fase == 6) {

			// Started anew each frame; the moving branch never yields, so each coroutine performs
			// a single frame's step.
			StartCoroutine( RunRight() );
			if (callOnce == false) {
				callOnce = true;
				// Phrases begin immediately and repeat every 3 seconds; callOnce prevents
				// duplicate schedules.
				InvokeRepeating("RandomFrase", 0,3);
			}
		}
		
		if (Mangueira.fase == 7) {
			SaidaAnim ();
			// Repeated on each phase 7 frame; this clears every invoke on this behaviour,
			// including RandomFrase.
			CancelInvoke();
		}
	}

	public void EntradaAnim() {
		if (Mangueira.novilho4canWalk) {
			animation.CrossFade ("walk");

			// As in the entry of the previous animal, point1 measures the distance to spot2 and
			// point2 the distance to spot1, so the route runs from spot2 to spot1.
			point1 = Vector3.Distance (transform.position, spot2.transform.position);
			point2 = Vector3.Distance (transform.position, spot1.transform.position);
		
			transform.position += transform.forward * (walkAnimSpeed * Time.deltaTime);
		
			if (point1 > 1 && goToPoint2 == false)
				goToPoint1 = true;
			else {
				goToPoint1 = false;
				goToPoint2 = true;
			}
		
			// Reaching spot1 clears the heading flags and moves the game to phase 6.
			if (point2 < 1) {
				goToPoint2 = false;
				goToPoint1 = false;
				Mangueira.fase = 6;
			}
		
			if (goToPoint1)
				transform.LookAt (spot2);
		
			if (goToPoint2)
				transform.LookAt (spot1);
		}
	}
	
	public IEnumerator RunRight() {
		if (Mangueira.isPechadaDone == false) {
			animation.CrossFade ("run");
			
			transform.LookAt (waypoints [currentWaypoint]);
			// Forward is local, so after LookAt the animal runs straight at the current waypoint
			// at 6 units per second.
			transform.Translate (Vector3.forward * Time.deltaTime * speed);
			
			float dist = Vector3.Distance (waypoints [currentWaypoint].position, transform.position);
			
			if (dist <= 1)
				currentWaypoint++;
			
			// After the last waypoint the index returns to 0, so the run repeats until the pechada
			// flag is set.
			if (currentWaypoint > waypoints.Length - 1)
				currentWaypoint = 0;
			
			
		} else {
			// isPechadaDone is not cleared here, unlike the left-hand run. Only the first
			// coroutine to reach the pechada plays it and sets the phase.
			if (callPechadaOnce)
				yield break;
			callPechadaOnce = true;
			animation.CrossFade ("pechada");
			
			yield return new WaitForSeconds (0.5f);
			
			animation.CrossFade ("idle");
			
			yield return new WaitForSeconds (1);
			// The phase change fires 1.5 seconds after the pechada starts: 0.5 seconds of the
			// clip, then 1 second idle.
			Mangueira.fase = 7;
		}
	}

	public void SaidaAnim() {

		// Requested every frame while this animal walks out.
		Frases.recebeFrase (12);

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
		
		if (point2 < 1) {
			// Destroying this last animal moves the game on to phase 8, and the narrator closes the event.
			if (callNarradorOnce == false) {
				callNarradorOnce = true;
				// The int range (1,5) yields 1 to 4 as the "Fim" argument.
				narrador.SendMessage("Fim", UnityEngine.Random.Range (1,5));
			}
			Mangueira.fase = 8;
			Destroy (gameObject);
		}
		
		if (goToPoint1)
			transform.LookAt (spot1);
		
		if (goToPoint2)
			transform.LookAt (spot2);
	}

	/// <summary>
	/// Odd counts send phrase 9 and even counts send phrase 8, only while Mangueira.isPechada2Valid
	/// is false.
	/// </summary>
	public void RandomFrase() {
		temp += 1;
		bool par = ((temp % 2) == 0);
		
		if (Mangueira.isPechada2Valid == false) {
			if (par)
				Frases.recebeFrase (8);
			else
				Frases.recebeFrase (9);
		}
	}
}
