/*
 * Drives the player's horse from flags set in MangueiraMobileInputs. Update turns those flags into
 * state booleans and handles the pechada press. FixedUpdate steers, moves the horse through the
 * CharacterController, picks animation and sound, and writes into Mangueira the distances that
 * ChangeMaterial reads. Phase 0 plays a scripted entrance walk. Phases 3, 5 and 7 onward take
 * control away while Intervalo walks the horse to intervalPoint and waits.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(CharacterController))]
public class HorseBehaviorMangueira : MonoBehaviour {
	private float walkSpeed = 4;
	private float walkSpeedAnim = 3;
	private float turnSpeed = 10;
	private float runSpeed = 7;
	private float currentSpeed;
	private float rotateSpeed = 0.5f;
	
	private bool isRunning;
	private bool isEsbarrada;
	private bool isWalking;
	private bool turnIsAllowed = true;
	private bool isIdle;
	private bool isWalkingBackwards;
	private bool isMidAnimPlayed;
	
	public GUISkin customSkin;
	
	public GameObject Novilho1Obj;
	
	public GameObject Novilho2Obj;
	
	public GameObject Novilho3Obj;
	
	public GameObject Novilho4Obj;
	
	public Transform Novilho3Transform;
	
	public Transform Novilho4Transform;
	
	public Transform particulaPoeira;
	
	public float angleNovilho3;
	
	public float angleNovilho4;
	
	public AudioClip walkSound;
	
	public AudioClip runSound;
	
	public AudioClip pechadaSound;
	
	public AudioClip relincheSound1;
	
	public AudioClip relincheSound2;
	
	public GameObject narrador;
	
	public Transform intervalPoint;
	
	public float distIntervalPoint;
	
	public virtual void Start() {
		animation.wrapMode = WrapMode.Loop;
		animation.Stop();
		animation["walk"].speed = 2f;
		animation["run"].speed = 1.5f;
		animation["pechada"].speed = 2f;
		animation["giro180"].speed = 1f;
		// giro180 and pechada sit on higher layers and play once, so they override the looping
		// base-layer walk, run and idle and then end.
		animation["giro180"].layer = 2;
		animation["giro180"].wrapMode = WrapMode.Once;
		animation["pechada"].layer = 1;
		animation["pechada"].wrapMode = WrapMode.Once;
	}
	
	public virtual void FixedUpdate() {
		var controller  = (CharacterController)GetComponent(typeof(CharacterController));
		var forward  = transform.TransformDirection(Vector3.forward);
		var curSpeed  = walkSpeed * Input.GetAxis("Vertical");
		Transform particularInstantiate;
		const float valor = 0.048f;
		// Height is pinned to 0.048 every physics step, whatever gravity SimpleMove applies.
		Vector3 position = transform.position;
		position.y = valor;
		transform.position = position;
		// Steering turns directionInput times 0.5 degrees per step and is blocked while Turn180
		// runs.
		if(Global.isPlayerAllowed && isWalkingBackwards == false && turnIsAllowed == true) {
			transform.Rotate(0f, MangueiraMobileInputs.directionInput * rotateSpeed, 0f);
		}
		if(Mangueira.isAnimFinished == true) {
			if(isWalking == true && isRunning == false) {
				animation["walk"].speed = 1f;
				animation.CrossFade("walk");
				// The axis-based speed is replaced: walking moves at 4 units per second, running
				// at 7.
				curSpeed = walkSpeed;
				controller.SimpleMove(forward * curSpeed);
				if(audio.isPlaying == false && Global.isSoundFXAllowed == true) {
					if(audio.clip != walkSound) {
						audio.Stop();
					}
					audio.clip = walkSound;
					audio.Play();
				}
			}
			// Running needs the walk flag too; any other state falls to the idle check, which acts
			// only when isIdle is set.
			if(isRunning == true && isWalking == true) {
				animation.CrossFade("run");
				curSpeed = runSpeed;
				controller.SimpleMove(forward * curSpeed);
				particularInstantiate = transform.Find("ParticleSpawn");
				Instantiate(particulaPoeira, particularInstantiate.transform.position, Quaternion.identity);
				if(audio.isPlaying == false && Global.isSoundFXAllowed == true) {
					if(audio.clip != runSound) {
						audio.Stop();
					}
					audio.clip = runSound;
					audio.Play();
				}
			}
			else {
				if(isIdle == true) {
					curSpeed = 0;
					animation.CrossFade("idle");
				}
			}
		}
		if(Mangueira.fase == 0) {
			EntradaAni();
		}
		// In these phases the distance is between the two Novilho objects, not the horse;
		// ChangeMaterial can move phase 1 to 2 when it reaches 7.
		if(Mangueira.fase == 1 || Mangueira.fase == 2) {
			Mangueira.distance = Vector3.Distance(Novilho1Obj.transform.position, Novilho2Obj.transform.position);
		}
		else {
			if(Mangueira.fase == 4) {
				Mangueira.distanceNovilho3 = Vector3.Distance(transform.position, Novilho3Obj.transform.position);
				// The angle between the horse's and Novilho3's rotations becomes the pechada score
				// in Update.
				angleNovilho3 = Quaternion.Angle(transform.rotation, Novilho3Transform.rotation);
				Mangueira.canNovilhoExit = false;
				isMidAnimPlayed = false;
			}
			else {
				if(Mangueira.fase == 6) {
					Mangueira.distanceNovilho4 = Vector3.Distance(transform.position, Novilho4Obj.transform.position);
					angleNovilho4 = Quaternion.Angle(transform.rotation, Novilho4Transform.rotation);
					Mangueira.canNovilhoExit = false;
					isMidAnimPlayed = false;
				}
			}
		}
		// Until Intervalo sets isMidAnimPlayed, control stays off and Intervalo is started again
		// each step. After that, control returns and walkSpeed, which Intervalo zeroed, goes back
		// to 4.
		if(Mangueira.fase == 3 || Mangueira.fase == 5 || Mangueira.fase >= 7) {
			if(isMidAnimPlayed == false) {
				Global.isPlayerAllowed = false;
				StartCoroutine(Intervalo());
				isRunning = false;
			}
			else {
				Global.isPlayerAllowed = true;
				walkSpeed = 4;
			}
		}
	}
	
	public virtual void Update() {
		if(Global.isPlayerAllowed == true) {
			// The press is consumed below whether or not it scored, so one press gives at most one
			// attempt.
			if(MangueiraMobileInputs.pechadaInput == true) {
				if(Mangueira.isPechadaAllowed == true) {
					if(Mangueira.fase == 4 && Mangueira.isPechada1Valid == false) {
						animation.CrossFade("pechada");
						// Phase 4 calls the pechada camera path (2); phase 6 below calls the final
						// one (3).
						CameraMangueiraControl.callAnim(2);
						Frases.recebeFrase(10);
						Mangueira.isPechadaDone = true;
						Mangueira.PointsPechada1(angleNovilho3);
						RecebePechada(angleNovilho3);
						audio.Stop();
						if(Global.isSoundFXAllowed == true) {
							audio.clip = pechadaSound;
							audio.Play();
						}
					}
					if(Mangueira.fase == 6 && Mangueira.isPechada2Valid == false) {
						animation.CrossFade("pechada");
						CameraMangueiraControl.callAnim(3);
						Frases.recebeFrase(10);
						Mangueira.isPechadaDone = true;
						Mangueira.PointsPechada2(angleNovilho4);
						RecebePechada(angleNovilho4);
						audio.Stop();
						if(Global.isSoundFXAllowed == true) {
							audio.clip = pechadaSound;
							audio.Play();
						}
					}
				}
				MangueiraMobileInputs.pechadaInput = false;
			}
			if(MangueiraMobileInputs.horseRunning == true) {
				isRunning = true;
			}
			if(MangueiraMobileInputs.horseWalking == true) {
				isIdle = false;
				isWalking = true;
			}
			else {
				isIdle = true;
				isWalking = false;
			}
			// Backward input is one-shot: it is cleared here and turned into a half turn below.
			if(MangueiraMobileInputs.horseBackward == true) {
				isWalkingBackwards = true;
				MangueiraMobileInputs.horseBackward = false;
			}
			if(MangueiraMobileInputs.horseRunning == false) {
				isRunning = false;
			}
		}
		else {
			// On game over every speed is zeroed, so movement and turning stop even if input flags
			// change later.
			if(Mangueira.isGameOver == true) {
				isIdle = true;
				isRunning = false;
				animation.CrossFade("idle");
				walkSpeed = 0;
				turnSpeed = 0;
				runSpeed = 0;
				currentSpeed = 0;
				rotateSpeed = 0;
			}
		}
		if(isWalkingBackwards == true) {
			turnIsAllowed = false;
			StartCoroutine(Turn180());
		}
		distIntervalPoint = Vector3.Distance(transform.position, intervalPoint.transform.position);
	}
	
	/// <summary>
	/// Walks forward at walkSpeedAnim until x reaches -8, then turns left at 40 degrees per second.
	/// Once Y reads 359 or more it is snapped to 0, and the horse heads along +Z until z reaches 0.
	/// There z is clamped and walkSpeedAnim is set to 0, which stops the walk.
	/// </summary>
	public virtual void EntradaAni() {
		Global.isPlayerAllowed = false;
		animation.CrossFade("walk");
		transform.position = transform.position + transform.forward * walkSpeedAnim * Time.deltaTime;
		if(audio.isPlaying == false && Global.isSoundFXAllowed == true) {
			if(audio.clip != walkSound) {
				audio.Stop();
			}
			audio.clip = walkSound;
			audio.Play();
		}
		if(transform.position.x >= -8) {
			// With a 0.02 s step a turn is 0.8 degrees, so after the snap each step reads about
			// 359.2 and is snapped to 0 again, holding the heading.
			transform.eulerAngles = transform.eulerAngles + new Vector3(0f, -20 * Time.deltaTime * 2);
			if(transform.localEulerAngles.y >= 359) {
				transform.eulerAngles = new Vector3(0f, 0f, 0f);
				if(transform.position.z >= 0) {
					const float A = 0;
					Vector3 position = transform.position;
					position.z = A;
					transform.position = position;
					turnSpeed = 0;
					walkSpeedAnim = 0;
					audio.Stop();
					animation.CrossFade("idle");
				}
			}
		}
	}
	
	/// <summary>
	/// Quaternion.Angle gives 0 to 180. Above 20 and below 70 sends a random 1 to 3, since the
	/// integer maximum of Range is exclusive. Above 10 to 20, or 70 to below 80, sends 4. Above 0
	/// to 10, or 80 to below 90, sends 5. Exactly 0, or 90 and above, sends nothing. For example,
	/// 75 sends 4.
	/// </summary>
	public virtual void RecebePechada( float points  ) {
		if(points > 40 && points < 50) {
			narrador.SendMessage("Pechada", (Random.Range(1, 4)));
		}
		else {
			if(points > 30 && points <= 40) {
				narrador.SendMessage("Pechada", (Random.Range(1, 4)));
			}
			else {
				if(points > 20 && points <= 30) {
					narrador.SendMessage("Pechada", (Random.Range(1, 4)));
				}
				else {
					if(points > 10 && points <= 20) {
						narrador.SendMessage("Pechada", 4);
					}
					else {
						if(points > 0 && points <= 10) {
							narrador.SendMessage("Pechada", 5);
						}
						else {
							if(points >= 50 && points < 60) {
								narrador.SendMessage("Pechada", (Random.Range(1, 4)));
							}
							else if(points >= 60 && points < 70) {
								narrador.SendMessage("Pechada", (Random.Range(1, 4)));
							}
							else if(points >= 70 && points < 80) {
								narrador.SendMessage("Pechada", 4);
							}
							else if(points >= 80 && points < 90) {
								narrador.SendMessage("Pechada", 5);
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Nine steps of 20 degrees make the half turn.
	/// </summary>
	public virtual IEnumerator Turn180() {
		isWalkingBackwards = false;
		animation.CrossFade("giro180");
		for(int i = 0; i < 9; i++) {
			yield return new WaitForSeconds(0.01f);
			transform.eulerAngles = transform.eulerAngles + new Vector3(0f, 20f, 0f);
		}
		turnIsAllowed = true;
	}
	
	/// <summary>
	/// FixedUpdate starts this every step until isMidAnimPlayed is set, so each call does one step.
	/// While farther than 1 from intervalPoint, it faces that point, moves one step at 3 units per
	/// second and clears the steering and movement inputs without yielding.
	/// </summary>
	public virtual IEnumerator Intervalo() {
		if(distIntervalPoint > 1) {
			transform.LookAt(intervalPoint);
			animation.CrossFade("walk");
			walkSpeedAnim = 3;
			walkSpeed = 0;
			transform.position = transform.position + transform.forward * walkSpeedAnim * Time.deltaTime;
			MangueiraMobileInputs.inputRight = false;
			MangueiraMobileInputs.inputLeft = false;
			MangueiraMobileInputs.directionInput = 0;
			MangueiraMobileInputs.horseWalking = false;
			MangueiraMobileInputs.horseRunning = false;
			if(audio.isPlaying == false && Global.isSoundFXAllowed == true) {
				if(audio.clip != walkSound) {
					audio.Stop();
				}
				audio.clip = walkSound;
				audio.Play();
			}
		}
		else {
			// Once close enough, the horse idles and canNovilhoExit is raised; after 4 s,
			// isMidAnimPlayed ends the interval in FixedUpdate.
			animation.CrossFade("idle");
			Mangueira.canNovilhoExit = true;
			audio.Stop();
			yield return new WaitForSeconds(4f);
			isMidAnimPlayed = true;
		}
	}
}
