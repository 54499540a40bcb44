/*
 * Moves the computer-controlled horse through the same Paleteada.fase phases as the player. It
 * needs no input. On each Update, it chooses a behavior from the static phase number. In running
 * phases, it faces the next waypoint in that phase's array, moves toward it, and advances the
 * index once it is within 1 unit. In setup phases, it drives forward to a start spot, plays a
 * path, or repositions. RunSound keeps the run clip looping, and speedPaleteada is shared state
 * that is zeroed on arrival and restored in phase 9.
 */
using System;
using UnityEngine;

[Serializable]
public class IAHorse : MonoBehaviour
{
	[SerializeField]
	public GameObject pathFase4;

	[SerializeField]
	public GameObject pathFase11;

	private GameObject usePath;

	/// <summary>
	/// Used by Run in phase 2 at 9.5. Run2, Run3 and Run4 overwrite it with 9.3 on every call.
	/// </summary>
	private float speed;

	private int speedAnim;

	/// <summary>
	/// Forward speed toward the start spots. It is set to 0 once a spot is reached, and phase 9
	/// puts it back to 8 so phase 10 can move again.
	/// </summary>
	private int speedPaleteada;

	public Transform spotBotPaleteada1;

	public float pointBotPaleteada1;

	public Transform spotBotPaleteada2;

	public float pointBotPaleteada2;

	/// <summary>
	/// The index for each array only ever increases, one waypoint per arrival.
	/// </summary>
	public Transform[] waypointsFase2;

	private int currentWaypointFase2;

	public Transform[] waypointsFase4;

	private int currentWaypointFase4;

	public Transform[] waypointsFase5;

	private int currentWaypointFase5;

	public Transform[] waypointsFase9;

	private int currentWaypointFase9;

	public Transform[] waypointsFase11;

	private int currentWaypointFase11;

	public Transform[] waypointsFase12;

	private int currentWaypointFase12;

	public AudioClip walkSound;

	public AudioClip runSound;

	private bool callOnceFase4;

	private bool callOnceFase6;

	private bool callOnceFase11;

	public IAHorse()
	{
		speed = 9.5f;
		speedAnim = 5;
		speedPaleteada = 8;
	}

	public virtual void Start()
	{
		callOnceFase4 = false;
		callOnceFase6 = false;
		callOnceFase11 = false;
	}

	public virtual void Update()
	{
		// This does not return, so the phase blocks below still run in the same frame after the
		// idle request.
		if (Paleteada.isGameOver)
		{
			base.animation.CrossFade("idle");
		}
		if (Paleteada.fase == 2)
		{
			RunSound();
			Run();
		}
		if (Paleteada.fase == 3)
		{
			RunSound();
			GoToInicialPointPaleteada1();
		}
		if (Paleteada.fase == 4)
		{
			base.animation.CrossFade("run");
			if (!callOnceFase4)
			{
				callOnceFase4 = true;
				RunSound();
				AjustaVolta();
			}
		}
		if (Paleteada.fase == 5)
		{
			RunSound();
			Run2();
		}
		// Runs once: silences the horse and moves it to the second entry point.
		if (Paleteada.fase == 6)
		{
			if (!callOnceFase6)
			{
				callOnceFase6 = true;
				base.audio.Stop();
				PosicionaSegundaEntrada();
				speedAnim = 5;
			}
		}
		// Resets speedPaleteada, which phase 3's arrival set to 0, before phase 10 uses it.
		if (Paleteada.fase == 9)
		{
			RunSound();
			Run3();
			speedPaleteada = 8;
		}
		if (Paleteada.fase == 10)
		{
			RunSound();
			GoToInicialPointPaleteada2();
		}
		if (Paleteada.fase == 11)
		{
			base.animation.CrossFade("run");
			if (!callOnceFase11)
			{
				callOnceFase11 = true;
				RunSound();
				AjustaVolta2();
			}
		}
		if (Paleteada.fase == 12)
		{
			RunSound();
			Run4();
			speedAnim = 5;
		}
		// Setting speed to 0 affects only Run, since the other run methods reset speed themselves.
		if (Paleteada.fase == 13)
		{
			base.animation.CrossFade("idle");
			speed = 0f;
			base.audio.Stop();
		}
	}

	/// <summary>
	/// Moves toward the current phase-2 waypoint. At 9.5 units per second and 60 frames per second,
	/// each step is about 0.16. That is smaller than the 1-unit arrival radius, so the horse
	/// reaches each waypoint instead of stepping past it.
	/// </summary>
	public virtual void Run()
	{
		base.animation.CrossFade("run");
		base.transform.LookAt(waypointsFase2[currentWaypointFase2]);
		base.transform.Translate(Vector3.forward * Time.deltaTime * speed);
		float num = Vector3.Distance(waypointsFase2[currentWaypointFase2].position, base.transform.position);
		Transform transform = base.transform.Find("ParticleSpawn");
		if (!(num > 1f))
		{
			currentWaypointFase2++;
		}
	}

	/// <summary>
	/// Moves forward at speedPaleteada. When within 2 units of spotBotPaleteada1, the speed is set
	/// to 0 and the horse stays there.
	/// </summary>
	public virtual void GoToInicialPointPaleteada1()
	{
		base.animation.CrossFade("run");
		pointBotPaleteada1 = Vector3.Distance(base.transform.position, spotBotPaleteada1.transform.position);
		base.transform.position = base.transform.position + base.transform.forward * ((float)speedPaleteada * Time.deltaTime);
		Transform transform = base.transform.Find("ParticleSpawn");
		if (pointBotPaleteada1 <= 2f)
		{
			speedPaleteada = 0;
		}
	}

	/// <summary>
	/// Sends Play to the phase-4 path object, once per phase.
	/// </summary>
	public virtual void AjustaVolta()
	{
		speedAnim = 7;
		base.animation.CrossFade("run");
		usePath = pathFase4;
		usePath.SendMessage("Play");
	}

	/// <summary>
	/// This is the same waypoint step as Run, for phase 5.
	/// </summary>
	public virtual void Run2()
	{
		speed = 9.3f;
		base.animation.CrossFade("run");
		base.transform.LookAt(waypointsFase5[currentWaypointFase5]);
		base.transform.Translate(Vector3.forward * Time.deltaTime * speed);
		float num = Vector3.Distance(waypointsFase5[currentWaypointFase5].position, base.transform.position);
		Transform transform = base.transform.Find("ParticleSpawn");
		if (!(num > 1f))
		{
			currentWaypointFase5++;
		}
	}

	/// <summary>
	/// Second entry point for the bot at (8, 0, -51), beside the player's x of -4.
	/// </summary>
	public virtual void PosicionaSegundaEntrada()
	{
		int range = 8;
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
		base.animation.CrossFade("idle");
	}

	/// <summary>
	/// This is the same waypoint step as Run, for phase 9.
	/// </summary>
	public virtual void Run3()
	{
		speed = 9.3f;
		base.animation.CrossFade("run");
		base.transform.LookAt(waypointsFase9[currentWaypointFase9]);
		base.transform.Translate(Vector3.forward * Time.deltaTime * speed);
		float num = Vector3.Distance(waypointsFase9[currentWaypointFase9].position, base.transform.position);
		Transform transform = base.transform.Find("ParticleSpawn");
		if (!(num > 1f))
		{
			currentWaypointFase9++;
		}
	}

	/// <summary>
	/// This is the same stop-on-arrival move as the first spot, using spotBotPaleteada2.
	/// </summary>
	public virtual void GoToInicialPointPaleteada2()
	{
		base.animation.CrossFade("run");
		pointBotPaleteada2 = Vector3.Distance(base.transform.position, spotBotPaleteada2.transform.position);
		base.transform.position = base.transform.position + base.transform.forward * ((float)speedPaleteada * Time.deltaTime);
		Transform transform = base.transform.Find("ParticleSpawn");
		if (pointBotPaleteada2 <= 2f)
		{
			speedPaleteada = 0;
		}
	}

	/// <summary>
	/// Sends Play to the phase-11 path object, once per phase.
	/// </summary>
	public virtual void AjustaVolta2()
	{
		speedAnim = 7;
		base.animation.CrossFade("run");
		usePath = pathFase11;
		usePath.SendMessage("Play");
	}

	/// <summary>
	/// This is the same waypoint step as Run, for phase 12.
	/// </summary>
	public virtual void Run4()
	{
		speed = 9.3f;
		base.animation.CrossFade("run");
		base.transform.LookAt(waypointsFase12[currentWaypointFase12]);
		base.transform.Translate(Vector3.forward * Time.deltaTime * speed);
		float num = Vector3.Distance(waypointsFase12[currentWaypointFase12].position, base.transform.position);
		Transform transform = base.transform.Find("ParticleSpawn");
		if (!(num > 1f))
		{
			currentWaypointFase12++;
		}
	}

	/// <summary>
	/// Starts the run clip only when sound effects are on and nothing is playing, so calling it
	/// every frame does not restart the sound.
	/// </summary>
	public virtual void RunSound()
	{
		if (Global.isSoundFXAllowed)
		{
			if (!base.audio.isPlaying)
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
}
