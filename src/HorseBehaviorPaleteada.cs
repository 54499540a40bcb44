/*
 * Drives the player's horse through the numbered phases of the Paleteada game. Each frame, Update
 * reads the static Paleteada.fase and runs that phase's block. These blocks turn player control on
 * or off, move and snap the horse, and start path animations. FixedUpdate does the physical
 * movement through the CharacterController. It runs only while Global.isPlayerAllowed is true,
 * steering from PaleteadaMobileInputs.directionInput. The static boost input is latched in Update
 * and decays in FixedUpdate. Update ends each frame by writing horse-to-steer distances into
 * static fields on Paleteada.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class HorseBehaviorPaleteada : MonoBehaviour
{
	[SerializeField]
	public GameObject pathFase4;

	[SerializeField]
	public GameObject pathFase11;

	private GameObject usePath;

	/// <summary>
	/// Cruising speed in units per second, passed to SimpleMove. Phases 6 and 13 set it to zero,
	/// and phase 9 restores it to 9.
	/// </summary>
	private float walkSpeed = 9f;

	/// <summary>
	/// Forward speed for the two GoToInicialPoint methods, scaled by Time.deltaTime, so about 8
	/// units per second.
	/// </summary>
	private int speedPaleteada = 8;

	private float walkSpeedAnim = 3f;

	private float turnSpeed = 10f;

	/// <summary>
	/// Starting speed of a boost; FixedUpdate decays currentSpeed from here back down to walkSpeed.
	/// </summary>
	private float runSpeed = 12f;

	private float currentSpeed;

	private float rotateSpeed = 0.5f;

	private bool isRunning;

	private bool isEsbarrada;

	private bool isWalking;

	private bool isIdle;

	/// <summary>
	/// Static, so every instance shares it. Once a boost is accepted, pressing boost again does
	/// nothing until FixedUpdate's decay clears this flag.
	/// </summary>
	[NonSerialized]
	public static bool boostOnce;

	public AudioClip walkSound;

	public AudioClip runSound;

	public bool setupStart;

	public bool setupStartFase5;

	public bool setupStartFase12;

	public Transform Novilho;

	public Transform Horse;

	public Transform BOT;

	public Transform spotPaleteada1;

	public float pointPaleteada1;

	public Transform spotPaleteada2;

	public float pointPaleteada2;

	public bool normalizaPositionFase3;

	public bool normalizaPositionFase10;

	/// <summary>
	/// Start resets these flags. Each one makes its phase's setup run on the first frame of that
	/// phase only.
	/// </summary>
	private bool callOnceFase4;

	private bool callOnceFase6;

	private bool callOnceFase11;

	public virtual void Start()
	{
		callOnceFase4 = false;
		callOnceFase6 = false;
		callOnceFase11 = false;
		base.animation.wrapMode = WrapMode.Loop;
		base.animation.Stop();
		base.animation["walk"].speed = 2f;
		base.animation["run"].speed = 1.5f;
		base.animation.CrossFade("idle");
	}

	/// <summary>
	/// Runs physics movement only while the player has control and the game is not over; the
	/// cutscene phases set isPlayerAllowed to false, which freezes this method.
	/// </summary>
	public virtual void FixedUpdate()
	{
		if (!Global.isPlayerAllowed)
		{
			return;
		}
		if (Paleteada.isGameOver)
		{
			return;
		}
		CharacterController characterController = (CharacterController)GetComponent(typeof(CharacterController));
		Vector3 vector = base.transform.TransformDirection(Vector3.forward);
		// Turns the horse by directionInput times 0.5 degrees each physics step. With
		// directionInput 1 at the default 0.02 s step, that is 50 steps of 0.5, or 25 degrees per
		// second.
		base.transform.Rotate(0f, (float)PaleteadaMobileInputs.directionInput * rotateSpeed, 0f);
		// Normal gait. currentSpeed is set back to walkSpeed every step, so as soon as a boost
		// ends the horse returns to cruising speed.
		if (isWalking && !isRunning)
		{
			base.animation.CrossFade("run");
			currentSpeed = walkSpeed;
			characterController.SimpleMove(vector * currentSpeed);
			Transform transform = base.transform.Find("ParticleSpawn");
			if (Global.isSoundFXAllowed && !base.audio.isPlaying)
			{
				if (base.audio.clip != runSound)
				{
					base.audio.Stop();
				}
				base.audio.clip = runSound;
				base.audio.Play();
			}
		}
		// Boost gait. Starting from runSpeed 12, currentSpeed loses 2 per second; Time.deltaTime
		// here is the fixed step. Reaching walkSpeed 9 takes 1.5 s.
		if (isRunning && isWalking)
		{
			base.animation.CrossFade("run");
			if (currentSpeed > walkSpeed)
			{
				currentSpeed -= Time.deltaTime * 2f;
			}
			else if (currentSpeed <= walkSpeed)
			{
				// Clearing both flags ends the boost. Update then sees boost as false, sets
				// isRunning to false, and the walking branch takes over.
				boostOnce = false;
				PaleteadaMobileInputs.boost = false;
			}
			characterController.SimpleMove(vector * currentSpeed);
			Transform transform2 = base.transform.Find("ParticleSpawn");
			if (Global.isSoundFXAllowed && !base.audio.isPlaying)
			{
				if (base.audio.clip != runSound)
				{
					base.audio.Stop();
				}
				base.audio.clip = runSound;
				base.audio.Play();
			}
		}
	}

	public virtual void Update()
	{
		if (!Paleteada.isGameOver)
		{
			// A boost press sets runSpeed only once, because boostOnce stays true until the decay
			// in FixedUpdate finishes.
			if (PaleteadaMobileInputs.boost)
			{
				if (!boostOnce)
				{
					currentSpeed = runSpeed;
					isRunning = true;
					boostOnce = true;
				}
			}
			if (!PaleteadaMobileInputs.boost)
			{
				isRunning = false;
			}
			// Phase 2 starts walking one time and keeps the horse at x 1.5 or more.
			if (Paleteada.fase == 2)
			{
				if (!setupStart)
				{
					setupStart = true;
					isIdle = false;
					isWalking = true;
				}
				if (base.transform.position.x < 1.5f)
				{
					float range = 1.5f;
					Vector3 position = base.transform.position;
					position.x = range;
					base.transform.position = position;
				}
			}
			// Phase 3 removes player control and moves the horse forward to the first spot. It
			// keeps moving as long as fase stays 3.
			if (Paleteada.fase == 3)
			{
				Global.isPlayerAllowed = false;
				GoToInicialPointPaleteada1();
				float range2 = 0f;
				Quaternion rotation = base.transform.rotation;
				// This writes the raw quaternion y component, not an Euler angle.
				rotation.y = range2;
				base.transform.rotation = rotation;
				// The normalize flag makes this snap to x 2 and the steer's z happen only on the
				// first phase-3 frame.
				if (!normalizaPositionFase3)
				{
					normalizaPositionFase3 = true;
					if (base.transform.position.x != 2f)
					{
						int range3 = 2;
						Vector3 position2 = base.transform.position;
						position2.x = range3;
						base.transform.position = position2;
					}
					if (base.transform.position.z != Novilho.transform.position.z)
					{
						float range4 = Novilho.transform.position.z;
						Vector3 position3 = base.transform.position;
						position3.z = range4;
						base.transform.position = position3;
					}
				}
				// Inputs are cleared every frame, so swipes or boosts made during the cutscene do
				// not carry over when control returns.
				ResetInputs();
			}
			if (Paleteada.fase == 4)
			{
				base.animation.CrossFade("run");
				if (!callOnceFase4)
				{
					callOnceFase4 = true;
					AjustaVolta();
				}
				// Only tilt components above 0.1 are cleared; negative values are left as they
				// are.
				if (base.transform.rotation.x > 0.1f)
				{
					int range5 = 0;
					Quaternion rotation2 = base.transform.rotation;
					rotation2.x = range5;
					base.transform.rotation = rotation2;
				}
				if (base.transform.rotation.z > 0.1f)
				{
					int range6 = 0;
					Quaternion rotation3 = base.transform.rotation;
					rotation3.z = range6;
					base.transform.rotation = rotation3;
				}
			}
			if (Paleteada.fase == 5)
			{
				Global.isPlayerAllowed = true;
				if (!setupStartFase5)
				{
					setupStartFase5 = true;
					isIdle = false;
					isWalking = true;
				}
				if (base.transform.position.x < 1.5f)
				{
					float range7 = 1.5f;
					Vector3 position4 = base.transform.position;
					position4.x = range7;
					base.transform.position = position4;
				}
			}
			// Phase 6 moves the horse to the second entry point (-4, 0, -51), facing straight
			// ahead, with walkSpeed 0.
			if (Paleteada.fase == 6)
			{
				if (!callOnceFase6)
				{
					callOnceFase6 = true;
					Global.isPlayerAllowed = false;
					PosicionaSegundaEntrada();
					ResetInputs();
				}
			}
			// Phase 9 gives control back and restores walkSpeed, which phase 6 zeroed. isWalking
			// is still true from phase 5, so the horse moves again. x is kept at 0.5 or less.
			if (Paleteada.fase == 9)
			{
				Global.isPlayerAllowed = true;
				walkSpeed = 9f;
				if (base.transform.position.x > 0.5f)
				{
					float range8 = 0.5f;
					Vector3 position5 = base.transform.position;
					position5.x = range8;
					base.transform.position = position5;
				}
			}
			// This mirrors phase 3 for the second run: it snaps to x 0 and heads for
			// spotPaleteada2.
			if (Paleteada.fase == 10)
			{
				Global.isPlayerAllowed = false;
				GoToInicialPointPaleteada2();
				float range9 = 0f;
				Quaternion rotation4 = base.transform.rotation;
				rotation4.y = range9;
				base.transform.rotation = rotation4;
				if (!normalizaPositionFase10)
				{
					normalizaPositionFase10 = true;
					if (base.transform.position.x != 0f)
					{
						int range10 = 0;
						Vector3 position6 = base.transform.position;
						position6.x = range10;
						base.transform.position = position6;
					}
					if (base.transform.position.z != Novilho.transform.position.z)
					{
						float range11 = Novilho.transform.position.z;
						Vector3 position7 = base.transform.position;
						position7.z = range11;
						base.transform.position = position7;
					}
				}
				ResetInputs();
			}
			// This mirrors phase 4, using pathFase11.
			if (Paleteada.fase == 11)
			{
				base.animation.CrossFade("run");
				if (!callOnceFase11)
				{
					callOnceFase11 = true;
					AjustaVolta2();
				}
				if (base.transform.rotation.x > 0.1f)
				{
					int range12 = 0;
					Quaternion rotation5 = base.transform.rotation;
					rotation5.x = range12;
					base.transform.rotation = rotation5;
				}
				if (base.transform.rotation.z > 0.1f)
				{
					int range13 = 0;
					Quaternion rotation6 = base.transform.rotation;
					rotation6.z = range13;
					base.transform.rotation = rotation6;
				}
			}
			if (Paleteada.fase == 12)
			{
				Global.isPlayerAllowed = true;
				if (!setupStartFase12)
				{
					setupStartFase12 = true;
					isIdle = false;
					isWalking = true;
				}
				if (base.transform.position.x > 0.5f)
				{
					float range14 = 0.5f;
					Vector3 position8 = base.transform.position;
					position8.x = range14;
					base.transform.position = position8;
				}
			}
			// The final phase stops the horse and removes control every frame.
			if (Paleteada.fase == 13)
			{
				Global.isPlayerAllowed = false;
				isIdle = true;
				base.animation.CrossFade("idle");
				walkSpeed = 0f;
				ResetInputs();
			}
			// Keeps the horse on the ground plane whenever it drifts more than 0.1 above it.
			if (base.transform.position.y > 0.1f)
			{
				int range15 = 0;
				Vector3 position9 = base.transform.position;
				position9.y = range15;
				base.transform.position = position9;
			}
			// Publishes the gap to the steer. For a horse at (2,0,10) and a steer at (0,0,7),
			// distanceZ is 3, distanceX is 2, and distance is about 3.61.
			Paleteada.distance = Vector3.Distance(Horse.transform.position, Novilho.transform.position);
			Paleteada.distanceZ = Horse.transform.position.z - Novilho.transform.position.z;
			Paleteada.distanceX = Horse.transform.position.x - Novilho.transform.position.x;
			Paleteada.horseX = Horse.transform.position.x;
		}
		else
		{
			// After game over, only the idle animation is requested; no phase logic or distance
			// updates run.
			base.animation.CrossFade("idle");
		}
	}

	/// <summary>
	/// Called every frame of phase 3. It records the distance left to spotPaleteada1 in the public
	/// field and steps forward by speedPaleteada times deltaTime.
	/// </summary>
	public virtual void GoToInicialPointPaleteada1()
	{
		base.animation.CrossFade("run");
		pointPaleteada1 = Vector3.Distance(base.transform.position, spotPaleteada1.transform.position);
		base.transform.position = base.transform.position + base.transform.forward * ((float)speedPaleteada * Time.deltaTime);
		Transform transform = base.transform.Find("ParticleSpawn");
	}

	/// <summary>
	/// Sends Play to the phase-4 path object, which must be assigned in the inspector.
	/// </summary>
	public virtual void AjustaVolta()
	{
		walkSpeedAnim = 8f;
		base.animation.CrossFade("run");
		usePath = pathFase4;
		usePath.SendMessage("Play");
	}

	public virtual void PosicionaSegundaEntrada()
	{
		int range = -4;
		Vector3 position = base.transform.position;
		position.x = range;
		base.transform.position = position;
		int range2 = 0;
		Vector3 position2 = base.transform.position;
		position2.y = range2;
		base.transform.position = position2;
		int range3 = -51;
		Vector3 position3 = base.transform.position;
		position3.z = range3;
		base.transform.position = position3;
		base.transform.eulerAngles = new Vector3(0f, 0f, 0f);
		isIdle = true;
		base.animation.CrossFade("idle");
		walkSpeed = 0f;
	}

	public virtual void GoToInicialPointPaleteada2()
	{
		base.animation.CrossFade("run");
		pointPaleteada2 = Vector3.Distance(base.transform.position, spotPaleteada2.transform.position);
		base.transform.position = base.transform.position + base.transform.forward * ((float)speedPaleteada * Time.deltaTime);
		Transform transform = base.transform.Find("ParticleSpawn");
	}

	public virtual void AjustaVolta2()
	{
		walkSpeedAnim = 8f;
		base.animation.CrossFade("run");
		usePath = pathFase11;
		usePath.SendMessage("Play");
	}

	/// <summary>
	/// Clears every shared mobile-input flag and the steering direction, so both FixedUpdate and
	/// the input script start from neutral.
	/// </summary>
	public static void ResetInputs()
	{
		PaleteadaMobileInputs.swipeOk = false;
		PaleteadaMobileInputs.swipeUp = false;
		PaleteadaMobileInputs.swipeDown = false;
		PaleteadaMobileInputs.swipeLeft = false;
		PaleteadaMobileInputs.swipeRight = false;
		PaleteadaMobileInputs.inputRight = false;
		PaleteadaMobileInputs.inputLeft = false;
		PaleteadaMobileInputs.boost = false;
		PaleteadaMobileInputs.directionInput = 0;
	}
}
