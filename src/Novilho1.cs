/*
 * Moves one steer through the round phases kept in Mangueira.fase. In phase 0 it walks in along
 * three entrance waypoints. In phases 1 and 2 it flees the horse inside a random fear radius and
 * backs off the calf, phase 2 also steers it toward the calf, and while novilho1Out is set it
 * walks back into the arena. In phase 3 it walks out through the nearer gate and two exit spots,
 * then destroys itself. FixedUpdate does the moving and sets isNovilhoMoving, and Update turns
 * that flag into idle, walk or run animation. The static fields are shared by every instance.
 */
using UnityEngine;

[System.Serializable]
public class Novilho1 : MonoBehaviour 
{  
	float currentSpeed;
	[System.NonSerialized]
	static public float horseDistance;
	float randomSpeed;
	float rotateSpeed;
	float speed = 10;
	
	/// <summary>
	/// walkSpeed is only read here, and at 5 Update's test always picks run over walk.
	/// </summary>
	float walkSpeed = 5, walkAnimSpeed = 3, turnSpeed = 2;
	
	public Transform targetHorse;
	public Transform targetCalf;
	
	public Transform me;
	
	RaycastHit hit;
	RaycastHit hit2;
	
	Quaternion rot;
	Quaternion rot2;
	Vector3 dir;
	Vector3 dir2;
	
	/// <summary>
	/// Random.Range with int arguments excludes the maximum, so the fear radius is a whole number
	/// from 3 to 6.
	/// </summary>
	float randomFear;
	[System.NonSerialized]
	static public bool isHorseNear;
	[System.NonSerialized]
	static public bool turnOnce;
	
	/// <summary>
	/// Shared countdown, in seconds, for the walk back in BackArena.
	/// </summary>
	[System.NonSerialized]
	static public float timer = 1;
	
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
	
	
	public virtual void Start()
	{	
		// random starting stuff //
		randomFear = Random.Range(3,7);
		
		animation.CrossFade("idle");
		
		animation["idle"].wrapMode = WrapMode.Loop;
        animation["walk"].wrapMode = WrapMode.Loop;
		animation["run"].wrapMode = WrapMode.Loop;
	
		animation["walk"].speed = 2;
		animation["run"].speed = 1.5f;
	}
	
	/// <summary>
	/// 3 or less plays walk and 3.1 or more plays run. A value between them changes nothing. Idle
	/// is cross-faded last, so it wins whenever the steer is not moving.
	/// </summary>
	public virtual void Update()
	{
		
		if(walkSpeed <= 3)
		{
			if(isNovilhoMoving)
				animation.CrossFade("walk");
		}else if(walkSpeed >= 3.1f)
		{
			if(isNovilhoMoving)
				animation.CrossFade("run");
		}
		
		if(isNovilhoMoving == false)
			animation.CrossFade("idle");
	}
	
	
	/// <summary>
	/// Horse proximity is refreshed before the phase logic so the flee decision uses this step's
	/// distance.
	/// </summary>
	public virtual void FixedUpdate()
	{
		horseDistance = Vector3.Distance(me.transform.position, targetHorse.transform.position);
		if( horseDistance <= randomFear)
			isHorseNear = true;
		else
			isHorseNear = false;
		
		
		if(Mangueira.fase == 0)
		{
			EntradaAni();
		}
		if(Mangueira.fase == 1)
		{
			if(Mangueira.novilho1Out == false)
			{
				if(isHorseNear)
				{
					isNovilhoMoving = true;
					FearOfHorse();
				}
				else
				{
					isNovilhoMoving = false;
				}
			}
			else
			{
				BackArena();
			}

			// Runs after the horse logic, so in one step the steer can turn and move twice, once
			// away from the horse and once away from the calf.
			if(Mangueira.distance <= 2)
				FearOfCalf();
		}
		if(Mangueira.fase == 2)
		{
			if(Mangueira.novilho1Out == false)
			{
				if(isHorseNear)
					FearOfHorse();
				else if(Mangueira.isCalfNear == false)
					TrytoGetCalf();
			}
			else
			{
				BackArena();
			}
			
			if(Mangueira.distance <= 2)
				FearOfCalf();
		}
		
		if(Mangueira.fase == 3)
		{
			SaidaAni();
		}
			
		
	}
	
	/// <summary>
	/// Aims opposite the calf. A ray cast 1 unit ahead adds ten times the hit surface normal,
	/// bending the heading away from an obstacle. The turn is slerped at twice deltaTime, and the
	/// move is at half walkSpeed, 2.5 units per second.
	/// </summary>
	public virtual void FearOfCalf()
	{
		dir = (targetCalf.position - transform.position).normalized;           
        if (Physics.Raycast(transform.position, transform.forward, out hit, 1) && hit.transform != transform)
            dir += hit.normal * 10;
        rot = Quaternion.LookRotation(dir * -1);	
        transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime * 2);
        // Clearing the x and z parts of the rotation strips pitch and roll, so the steer turns
        // only about the vertical axis.
        Quaternion flatRot = transform.rotation;
        flatRot.z = 0;
        transform.rotation = flatRot;
        flatRot = transform.rotation;
        flatRot.x = 0;
        transform.rotation = flatRot;
		
		
		isNovilhoMoving = true;
		transform.position += transform.forward * ( walkSpeed / 2* Time.deltaTime);
			
	}
	
	/// <summary>
	/// On the first call, it cross-fades to walk and adds 20 degrees of yaw nine times, a
	/// 180-degree turn. It then walks forward at half speed until the shared timer passes zero, and
	/// then clears novilho1Out. turnOnce and timer are static, so the turn and countdown are shared
	/// across all steers.
	/// </summary>
	public virtual void BackArena()
	{
		if(turnOnce == false)
		{
			animation.CrossFade("walk");
			turnOnce = true;
			float avoidDirection = Random.Range(19, 20);
			for(int i = 0; i < 9; i++)
				transform.eulerAngles += new Vector3(0, 20, 0);
		}
		if(timer > 0)
		{
			timer -= Time.deltaTime;
			isNovilhoMoving = true;
			transform.position += transform.forward * ( walkSpeed / 2* Time.deltaTime);	
		}
		else
		{
			Mangueira.novilho1Out = false;
			
			animation.CrossFade("idle");
		}
	}
	
	/// <summary>
	/// Same flee steering as FearOfCalf, but the obstacle normal is weighted 20 and the move is at
	/// full walkSpeed, 5 units per second.
	/// </summary>
	public virtual void FearOfHorse()
	{
		dir = (targetHorse.position - transform.position).normalized;           
        if (Physics.Raycast(transform.position, transform.forward, out hit, 1) && hit.transform != transform)
            dir += hit.normal * 20;
        rot = Quaternion.LookRotation(dir*-1);	
        transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime * 2);
        Quaternion flatRot = transform.rotation;
        flatRot.z = 0;
        transform.rotation = flatRot;
        flatRot = transform.rotation;
        flatRot.x = 0;
        transform.rotation = flatRot;
		
		isNovilhoMoving = true;
		transform.position += transform.forward * (walkSpeed * Time.deltaTime );
		
	}
	
	/// <summary>
	/// Heads toward the calf, not away, with a slower slerp of 1 times deltaTime. Within 4 units of
	/// the calf it stops turning and moving, and it clears the moving flag only when the horse is
	/// not near.
	/// </summary>
	public virtual void TrytoGetCalf()
	{

		dir2 = (targetCalf.position - transform.position).normalized;           
        if (Physics.Raycast(transform.position, transform.forward, out hit2, 1) && hit2.transform != transform)
            dir2 += hit2.normal * 20;
        rot2 = Quaternion.LookRotation(dir2);
		
		if(Mangueira.distance <= 4 )
		{
			if(isHorseNear== false)
				isNovilhoMoving = false;
		}
		else
		{
			transform.rotation = Quaternion.Slerp(transform.rotation, rot2, Time.deltaTime * 1);	
        	Quaternion flatRot = transform.rotation;
        	flatRot.z = 0;
        	transform.rotation = flatRot;
        	flatRot = transform.rotation;
        	flatRot.x = 0;
        	transform.rotation = flatRot;
		 	
			isNovilhoMoving = true;
			transform.position += transform.forward *( walkSpeed*Time.deltaTime );
			
		}
		
	}

	/// <summary>
	/// Each step it sends phrase 5 and measures distance to every exit point. It moves forward only
	/// while Mangueira.canNovilhoExit is set, so it can stand facing the exit.
	/// </summary>
	public virtual void SaidaAni()
	{
		Frases.recebeFrase(5);
		walkAnimSpeed = 3;
		
		point1 = Vector3.Distance(transform.position, spot1.transform.position);
		point2 = Vector3.Distance(transform.position, spot2.transform.position);
		
		point0Right = Vector3.Distance(transform.position, spot0Right.transform.position);
		point0Left = Vector3.Distance(transform.position, spot0Left.transform.position);
		
		if(Mangueira.canNovilhoExit)
		{
			isNovilhoMoving = true;
			transform.position += transform.forward * (walkAnimSpeed * Time.deltaTime);	
		}
		else
			isNovilhoMoving = false;
		
		// The nearer gate spot is chosen anew each step. Reaching it within 1 unit sets canExit,
		// which nothing here clears again.
		if(point0Right < point0Left)
		{
			if(point0Right > 1)
				transform.LookAt(spot0Right);
			else
				canExit = true;
		}
		else
		{
			if(point0Left > 1)
				transform.LookAt(spot0Left);
			else
				canExit = true;
		}
		
		if(canExit)
		{
			// Once goToPoint2 is set it stays set, because this test then fails on every step.
			if(point1 > 1 && goToPoint2==false)
			{
				goToPoint1 = true;
			}
			else
			{
				goToPoint1 = false;
				goToPoint2 = true;
			}
		}

		// Unity delays Destroy until the end of the frame, so the LookAt lines below still run
		// this step.
		if (point2 < 1)
		{
			Frases.recebeFrase(7);
			Destroy(gameObject);
		}
		
		if(goToPoint1)
			transform.LookAt(spot1);
		
		if(goToPoint2)
		{
			// The flag is raised as soon as the steer heads for spot2, before it actually reaches
			// that spot and is destroyed.
			Mangueira.novilho1Destroyed = true;
			transform.LookAt(spot2);
		}
		
		
	}
	
	/// <summary>
	/// Blocks player input on every step of the entry. The goToEntrada flags latch in order. While
	/// entrada1 is farther than 1 unit, goToEntrada1 is true and the second block sets goToEntrada2
	/// to false. Within 1 unit, goToEntrada2 turns on and stays on, because the first test now
	/// fails. Reaching entrada2 latches goToEntrada3 the same way.
	/// </summary>
	public virtual void EntradaAni()
	{
		Global.isPlayerAllowed = false;
		
		walkAnimSpeed = 3;
		
		distEntrada1 = Vector3.Distance(transform.position, entrada1.transform.position);
		distEntrada2 = Vector3.Distance(transform.position, entrada2.transform.position);
		distEntrada3 = Vector3.Distance(transform.position, entrada3.transform.position);
		
		if(distEntrada3 >= 1)
			transform.position += transform.forward * (walkAnimSpeed * Time.deltaTime);
		isNovilhoMoving = true;	
		
		if(distEntrada1 > 1 && goToEntrada2==false)
 		{
			goToEntrada1 = true;
		}
		else
		{
			goToEntrada1 = false;
			goToEntrada2 = true;
			goToEntrada3 = false;
		}
		
		if(distEntrada2 > 1 && goToEntrada3==false)
 		{
			goToEntrada2 = !goToEntrada1;
		}
		else
		{
			goToEntrada1 = false;
			goToEntrada2 = false;
			goToEntrada3 = true;
		}
		
 		// Within 1 unit of the last waypoint the forward step above is skipped and walk speed drops
 		// to 0, so the steer stops there.
 		if(distEntrada3 < 1)
		{
			isNovilhoMoving = false;
			walkAnimSpeed = 0;
		}
		
		if(goToEntrada1)
			transform.LookAt(entrada1);
		
		if(goToEntrada2)
			transform.LookAt(entrada2);

		if(goToEntrada3)
			transform.LookAt(entrada3);
	}
}
