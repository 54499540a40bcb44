using System.Collections;
using UnityEngine;

[System.Serializable]
public class IANovilho : UnityEngine.MonoBehaviour
{
	[UnityEngine.SerializeField]
	public	UnityEngine.GameObject	pathFase4	;	//UnityEngine.GameObject
	[UnityEngine.SerializeField]
	public	UnityEngine.GameObject	pathFase11	;	//UnityEngine.GameObject
	private	UnityEngine.GameObject	usePath	;	//UnityEngine.GameObject

	//Velocidade da IA
	int speed = 9;
	int speedAnim = 5;
	int speedPaleteada = 8;

	//Pontos de início dos caminhos
	public	UnityEngine.Transform	spot1;	//UnityEngine.Transform
	public	float	point1;	//System.Single
	public	UnityEngine.Transform	spot2;	//UnityEngine.Transform
	public	float	point2;	//System.Single
	public	UnityEngine.Transform	spotPaleteada1;	//UnityEngine.Transform
	public	float	pointPaleteada1;	//System.Single
	public	UnityEngine.Transform	spotPaleteada2;	//UnityEngine.Transform
	public	float	pointPaleteada2;	//System.Single

	//WayPoints IA
	public	UnityEngine.Transform[]	waypointsFase2;	//UnityEngine.Transform[]
	private	int	currentWaypointFase2;
	public	UnityEngine.Transform[]	waypointsFase4;	//UnityEngine.Transform[]
	private	int	currentWaypointFase4;
	public	UnityEngine.Transform[]	waypointsFase5;	//UnityEngine.Transform[]
	private	int	currentWaypointFase5;
	public	UnityEngine.Transform[]	waypointsFase9;	//UnityEngine.Transform[]
	private	int	currentWaypointFase9;
	public	UnityEngine.Transform[]	waypointsFase11;	//UnityEngine.Transform[]
	private	int	currentWaypointFase11;
	public	UnityEngine.Transform[]	waypointsFase12;	//UnityEngine.Transform[]
	private	int	currentWaypointFase12;

	//Som da IA
	public	UnityEngine.AudioClip	walkSound;	//UnityEngine.AudioClip
	public	UnityEngine.AudioClip	runSound;	//UnityEngine.AudioClip

	//Objeto chamador de audio de narração
	public	UnityEngine.GameObject	narrador	;	//UnityEngine.GameObject

	//Flags
	private	bool	callOnceFase4;	//System.Boolean
	private	bool	callOnceFase6;	//System.Boolean
	private	bool	callOnceFase11;	//System.Boolean

    void Start()
    {
		//Flags começam falsas
		callOnceFase4 = false;
		callOnceFase6 = false;
		callOnceFase11 = false;
    }

    /// <summary>
    /// Runs every frame and checks each phase independently, so a helper that changes
    /// Paleteada.fase mid-frame can let a later block in the same frame act on the new phase.
    /// </summary>
    void Update()
    {
		//Se perder
		if( Paleteada.isGameOver )	animation.CrossFade("idle");


		//----------------------------------------------CAMINHO PT I

		//---- FASE 1 ----//

		//Chama a corrida até o spot gerado pelos Cs da paleteada
		if( Paleteada.fase == 1 )
		{
			RunSound();
			GoToInicialPoint();
		}


		//---- FASE 2 ----//

		//Caminho do Guia
		if(Paleteada.fase == 2 )
		{
			RunSound();
			Run();
		}


		//---- FASE 3 ----//

		//Chama a corrida até a posição final da paleteada
		if( Paleteada.fase == 3 )
		{
			RunSound();
			GoToInicialPointPaleteada1();
		}


		//---- FASE 4 ----//

		//Caminho de volta (Indo para a segunda entrada)
		if( Paleteada.fase == 4)
		{
			//Anim do run no spotPaleteada1 repassa p FinalPoint
			animation.CrossFade("run");

			if( callOnceFase4 == false )
			{
				callOnceFase4 = true;

				//Áudio corrida
				RunSound();

				// The coroutine is started once per fase 4; if fase 4 is entered again,
				// callOnceFase4 stays true and no new coroutine runs.
				StartCoroutine(AjustaVolta());
			}
		}


		//---- FASE 5 ----//

		if( Paleteada.fase == 5)
		{
			RunSound();
			Run2();
		}


		//-------------------------------------CAMINHO PT II

		//---- FASE 6 ----//
		if( Paleteada.fase == 6 && callOnceFase6 == false )
		{
			// Set before repositioning so the teleport to the second entrance happens once, even
			// though fase 6 may last many frames.
			callOnceFase6 = true;
			audio.Stop ();

			PosicionaSegundaEntrada();

			// GoToInicialPoint left speedAnim at 0 after fase 1, so it is restored here before
			// fase 8 reuses that method.
			speedAnim = 5;
		}


		//---- FASE 8 ----//
		//Chama a corrida até o spot gerado pelos Cs da paleteada
		if( Paleteada.fase == 8 )
		{
			RunSound();
			GoToInicialPoint();
		}


		//---- FASE 9 ----//
		//Caminho do Guia
		if( Paleteada.fase == 9 )
		{
			RunSound();
			Run3();
			// Restores speedPaleteada, which GoToInicialPointPaleteada1 zeroed, before fase 10
			// reuses it in GoToInicialPointPaleteada2.
			speedPaleteada = 8;
		}


		//---- FASE 10 ----//
		//Chama a corrida até a posição final da paleteada
		if( Paleteada.fase == 10 )
		{
			RunSound();
			GoToInicialPointPaleteada2();
		}


		//---- FASE 11 ----//
		//Caminho de volta (Indo para a segunda entrada)
		if( Paleteada.fase == 11)
		{
			//Anim do run no spotPaleteada2 repassa p FinalPoint
			animation.CrossFade("run");

			if( callOnceFase11 == false )
			{
				callOnceFase11 = true;

				//Áudio corrida
				RunSound();

				StartCoroutine(AjustaVolta2());
			}
		}


		//---- FASE 12 ----//
		if( Paleteada.fase == 12)
		{
			RunSound();
			Run4();
			// Restores speedAnim, zeroed again in fase 8, before GoToBrete moves by it in fase 13.
			speedAnim = 5;
		}


		//---- FASE 13 ----//
		if( Paleteada.fase == 13 )
		{
			RunSound();
			GoToBrete();
		}
    }

	/// <summary>
	/// Moves along the current facing, not toward spot1, and stops once within 10 units; speedAnim
	/// stays 0 until another step resets it.
	/// </summary>
	void GoToInicialPoint()
	{
		//Anim do run no spot repassa p FinalPoint
		animation.CrossFade("run");

		// At 9 speed and 60 fps the steer moves about 0.15 units a frame, so the 10 unit stop
		// radius is reached well before any overshoot.
		point1 = Vector3.Distance(transform.position, spot1.transform.position );
		transform.position += transform.forward * speedAnim * Time.deltaTime;

		var tempEffect = transform.Find("ParticleSpawn");

		if( point1 <= 10 )	speedAnim = 0;
	}

	/// <summary>
	/// Follows waypointsFase2 in order; an empty array throws on the first index access.
	/// </summary>
	void Run()
	{
		animation.CrossFade("run");

		transform.LookAt( waypointsFase2[currentWaypointFase2] );
		transform.Translate(Vector3.forward * Time.deltaTime * speed );

		float distance = Vector3.Distance( waypointsFase2[currentWaypointFase2].position, transform.position );
		var tempEffect = transform.Find("ParticleSpawn");

		//Se estiver a uma determinada distancia do waypoint
		if ( distance <= 1 )		//Check how far we are from waypoint
		{
			currentWaypointFase2++;	//If the current waypoint is reached, assign next waypoint
		}

		//Se ja estiver no ultimo WayPoint
		if ( currentWaypointFase2 > waypointsFase2.Length - 1 )
		{
			//Cálculo dos acertos da paleteada
			Paleteada.PontuacaoGuiaParte1();
			NarradorGuia1Play();

			//Troca fase da paleteada para poder chamar o outro GoToInicialPoint
			Paleteada.fase = 3;
		}

		//Chama a frase
		if( gameOverDistance.isGameOverAllowed == false )
			FrasesPaleteada.recebeFrase( 1 );
	}

	/// <summary>
	/// Stops within 2 units of spotPaleteada1, then scores and narrates once, because setting fase
	/// to 4 ends calls to this method.
	/// </summary>
	void GoToInicialPointPaleteada1()
	{
		animation.CrossFade("run");


		pointPaleteada1 = Vector3.Distance(transform.position, spotPaleteada1.transform.position );
		transform.position += transform.forward * speedPaleteada * Time.deltaTime;

		var tempEffect = transform.Find("ParticleSpawn");

		if( pointPaleteada1 <= 2 )
		{
			speedPaleteada = 0;
			Debug.Log("spaceQtd1: " + Paleteada.spaceQtd1 );
			// Narration runs before PontuacaoPaleteadaParte1, so it reads spaceQtd1 as it was
			// before scoring.
			NarradorPaleteada1Play();
			Paleteada.PontuacaoPaleteadaParte1();
			Paleteada.fase = 4;
		}

		FrasesPaleteada.recebeFrase( 2 );
		
	}
	
	/// <summary>
	/// After 10 seconds, moves to fase 5 only if the phase has not already passed 4, so a later
	/// phase set meanwhile is not rolled back.
	/// </summary>
	IEnumerator AjustaVolta()
	{
		// If the game is already over, the path is not played and fase stays at 4.
		if( Paleteada.isGameOver == false )
		{
			FrasesPaleteada.recebeFrase( 5 );
			speedAnim = 5;
			usePath = pathFase4;
			usePath.SendMessage("Play");
			yield return new WaitForSeconds( 10 );
			if( Paleteada.fase <= 4 )
				Paleteada.fase = 5;
		}
	}

	/// <summary>
	/// Same waypoint rule as Run, over waypointsFase5, ending at fase 6.
	/// </summary>
	void Run2()
	{
		animation.CrossFade("run");
		
		transform.LookAt( waypointsFase5[currentWaypointFase5] );
		transform.Translate(Vector3.forward * Time.deltaTime * speed );
		
		float distance = Vector3.Distance( waypointsFase5[currentWaypointFase5].position, transform.position );
		var tempEffect = transform.Find("ParticleSpawn");
		
		//Se estiver a uma determinada distancia do waypoint
		if ( distance <= 1 )		//Check how far we are from waypoint
		{
			currentWaypointFase5++;	//If the current waypoint is reached, assign next waypoint
		}
		
		//Se ja estiver no ultimo WayPoint
		if ( currentWaypointFase5 > waypointsFase5.Length - 1 )
		{
			//Cálculo dos acertos da paleteada
			Paleteada.PontuacaoGuiaParte2();
			NarradorGuia2Play();			
			Paleteada.fase = 6;
		}

		//Chama a frase
		if( gameOverDistance.isGameOverAllowed == false )
			FrasesPaleteada.recebeFrase( 3 );
	}

	void PosicionaSegundaEntrada()
	{
		FrasesPaleteada.recebeFrase( 0 );


		// Fixed world position and heading for the second entrance; moving that entrance in the
		// scene needs this changed too.
		transform.position = new Vector3 (1 , 0 , -60.5f);
		transform.eulerAngles = new Vector3 (0 , 0 , 0);
		animation.CrossFade("idle");
	}

	void Run3()
	{
		animation.CrossFade("run");
		
		transform.LookAt( waypointsFase9[currentWaypointFase9] );
		transform.Translate(Vector3.forward * Time.deltaTime * speed );
		
		float distance = Vector3.Distance( waypointsFase9[currentWaypointFase9].position, transform.position );
		var tempEffect = transform.Find("ParticleSpawn");
		
		//Se estiver a uma determinada distancia do waypoint
		if ( distance <= 1 )		//Check how far we are from waypoint
		{
			currentWaypointFase9++;	//If the current waypoint is reached, assign next waypoint
		}
		
		//Se ja estiver no ultimo WayPoint
		if ( currentWaypointFase9 > waypointsFase9.Length - 1 )
		{
			//Cálculo dos acertos da paleteada
			Paleteada.PontuacaoGuiaParte3();
			NarradorGuia3Play();

			//Troca de fase para chamar a corrida até a bola pelo GoToInicialPointPaleteada2
			Paleteada.fase = 10;
		}

		//Chama a frase
		if( gameOverDistance.isGameOverAllowed == false )
			FrasesPaleteada.recebeFrase( 1 );
	}
	
	void GoToInicialPointPaleteada2()
	{
		FrasesPaleteada.recebeFrase( 4 );
		
		animation.CrossFade("run");
		
		
		// Same stop rule as the first target spot, with spotPaleteada2 and spaceQtd2, ending at
		// fase 11.
		pointPaleteada2 = Vector3.Distance(transform.position, spotPaleteada2.transform.position );
		transform.position += transform.forward * speedPaleteada * Time.deltaTime;
		
		var tempEffect = transform.Find("ParticleSpawn");
		
		if( pointPaleteada2 <= 2 )
		{
			speedPaleteada = 0;
			Debug.Log("spaceQtd2: " + Paleteada.spaceQtd2 );
			NarradorPaleteada2Play();
			Paleteada.PontuacaoPaleteadaParte2();
			Paleteada.fase = 11;
		}		
	}

	/// <summary>
	/// Same timing rule as AjustaVolta: after 10 seconds, fase 12 only if the phase is still 11 or
	/// lower.
	/// </summary>
	IEnumerator AjustaVolta2()
	{
		if( Paleteada.isGameOver == false )
		{
			FrasesPaleteada.recebeFrase( 5 );
			speedAnim = 5;
			animation.CrossFade("run");
			usePath = pathFase11;
			usePath.SendMessage("Play");
			yield return new WaitForSeconds( 10 );
			if( Paleteada.fase <= 11 )
				Paleteada.fase = 12;
		}
	}

	void Run4()
	{
		animation.CrossFade("run");
		
		transform.LookAt( waypointsFase12[currentWaypointFase12] );
		transform.Translate(Vector3.forward * Time.deltaTime * speed );
		
		float distance = Vector3.Distance( waypointsFase12[currentWaypointFase12].position, transform.position );
		var tempEffect = transform.Find("ParticleSpawn");
		
		//Se estiver a uma determinada distancia do waypoint
		if ( distance <= 1 )		//Check how far we are from waypoint
		{
			currentWaypointFase12++;	//If the current waypoint is reached, assign next waypoint
		}
		
		//Se ja estiver no ultimo WayPoint
		if ( currentWaypointFase12 > waypointsFase12.Length - 1 )
		{
			//Cálculo dos acertos da paleteada
			Paleteada.PontuacaoGuiaParte4();
			NarradorGuia4Play();
			
			Paleteada.fase = 13;
		}

		//Chama a frase
		if( gameOverDistance.isGameOverAllowed == false )
			FrasesPaleteada.recebeFrase( 3 );
	}


	/// <summary>
	/// The final phase: runs toward spot2 until within 10 units, then idles.
	/// </summary>
	void GoToBrete()
	{
		FrasesPaleteada.recebeFrase( 0 );
		//Anim do run no spot repassa p FinalPoint
		animation.CrossFade("run");
		
		point2 = Vector3.Distance(transform.position, spot2.transform.position );
		transform.position += transform.forward * speedAnim * Time.deltaTime;
		
		var tempEffect = transform.Find("ParticleSpawn");
		
		if( point2 <= 10 )
		{
			speedAnim = 0;
			animation.CrossFade("idle");
		}
	}

	
	/// <summary>
	/// Only switches clips when nothing is playing, so a clip that is playing is never cut off
	/// here.
	/// </summary>
	void RunSound()
	{
		//Toca som se a flag estiver true
		if ( Global.isSoundFXAllowed == true )
		{
			//Se este não estiver tocando o som
			if( audio.isPlaying == false )
			{
				//Se o som atual for diferente do desejado então para o que está tocando
				if( audio.clip != runSound )	audio.Stop ();
				//Informa o som desejado
				audio.clip = runSound;
				//Toca som
				audio.Play();
			}
			
		}
	}

	/// <summary>
	/// No narration when the Z offset is 3 or more on either side; bands in X follow, and an X
	/// outside 0.5 to 4 gets no phrase.
	/// </summary>
	void NarradorGuia1Play()
	{
		if( ( Paleteada.distanceZ <= -3 || Paleteada.distanceZ >= 3 )) return;

		
		//Se X for 4Pts
		if( Paleteada.distanceX >= 3.5f && Paleteada.distanceX < 4 )
		{
			//Chamada de frase
			narrador.SendMessage("Guia", Random.Range(3, 5));
			return;
		}
		//Se X for 3Pts
		else if( Paleteada.distanceX >= 2.5f && Paleteada.distanceX < 3.5f )
		{
			//Chamada de frase
			narrador.SendMessage("Guia", Random.Range(3, 5));
			return;
		}
		//Se X for 2Pts
		else if( Paleteada.distanceX >= 1.5f && Paleteada.distanceX < 2.5f )
		{
			//Chamada de frase
			narrador.SendMessage("Guia", Random.Range(1, 3));
			return;
		}
		//Se X for 1Pts
		else if( Paleteada.distanceX >= 0.5f && Paleteada.distanceX < 1.5f )
		{
			//Chamada de frase
			narrador.SendMessage("Guia", Random.Range(1, 3));
			return;
		}


	}

	/// <summary>
	/// Mirror of NarradorGuia1Play for the negative side of X.
	/// </summary>
	void NarradorGuia2Play()
	{
		if( ( Paleteada.distanceZ <= -3 || Paleteada.distanceZ >= 3 )) return;

		//Se X for 4Pts
		if( Paleteada.distanceX <= -3 && Paleteada.distanceX > -4 )
		{
			//Chamada de frase
			narrador.SendMessage("Guia", Random.Range(3, 5));
			return;
		}
		//Se X for 3Pts
		else if( Paleteada.distanceX <= -2 && Paleteada.distanceX > -3 )
		{
			//Chamada de frase
			narrador.SendMessage("Guia", Random.Range(3, 5));
			return;
		}
		//Se X for 2Pts
		else if( Paleteada.distanceX <= -1 && Paleteada.distanceX > -2 )
		{
			//Chamada de frase
			narrador.SendMessage("Guia", Random.Range(1, 3));
			return;
		}
		//Se X for 1Pts
		else if( Paleteada.distanceX >= -1 && Paleteada.distanceX <= -0.5f )
		{
			//Chamada de frase
			narrador.SendMessage("Guia", Random.Range(1, 3));
			return;
		}
	}


	/// <summary>
	/// Unlike the other guide narrators, this one also speaks for X from -0.5 up to 4, choosing
	/// phrase 3 or 4.
	/// </summary>
	void NarradorGuia3Play()
	{		
		if( ( Paleteada.distanceZ <= -3 || Paleteada.distanceZ >= 3 )) return;

		
		//Se X for 4Pts
		if( Paleteada.distanceX <= -3.5f && Paleteada.distanceX > -4 )
		{
			//Chamada de frase
			narrador.SendMessage("Guia", Random.Range(3, 5));
			return;
		}
		//Se X for 3Pts
		if( Paleteada.distanceX <= -2.5f && Paleteada.distanceX > -3.5f )
		{
			//Chamada de frase
			narrador.SendMessage("Guia", Random.Range(3, 5));
			return;
		}
		//Se X for 2Pts
		if( Paleteada.distanceX <= -1.5f && Paleteada.distanceX > -2.5f )
		{
			//Chamada de frase
			narrador.SendMessage("Guia", Random.Range(1, 3));
			return;
		}
		//Se X for 1Pts
		if( Paleteada.distanceX <= -0.5f && Paleteada.distanceX > -1.5f )
		{
			//Chamada de frase
			narrador.SendMessage("Guia", Random.Range(1, 3));
			return;
		}
		//Se X for 0Pts
		if( Paleteada.distanceX > -0.5f && Paleteada.distanceX <= 4 )
		{
			//Chamada de frase
			narrador.SendMessage("Guia", Random.Range(3, 5));
			return;
		}
	}

	void NarradorGuia4Play()
	{		
		if( ( Paleteada.distanceZ <= -3 || Paleteada.distanceZ >= 3 )) return;

		
		//Se X for 4Pts
		if( Paleteada.distanceX >= 3.5f && Paleteada.distanceX < 4 )
		{
			//Chamada de frase
			narrador.SendMessage("Guia", Random.Range(3, 5));
			return;
		}
		//Se X for 3Pts
		else if( Paleteada.distanceX >= 2.5f && Paleteada.distanceX < 3.5f )
		{
			//Chamada de frase
			narrador.SendMessage("Guia", Random.Range(3, 5));
			return;
		}
		//Se X for 2Pts
		else if( Paleteada.distanceX >= 1.5f && Paleteada.distanceX < 2.5f )
		{
			//Chamada de frase
			narrador.SendMessage("Guia", Random.Range(1, 3));
			return;
		}
		//Se X for 1Pts
		else if( Paleteada.distanceX >= 0.5f && Paleteada.distanceX < 1.5f )
		{
			//Chamada de frase
			narrador.SendMessage("Guia", Random.Range(1, 3));
			return;
		}
	}
	
	/// <summary>
	/// Counts of 9 or less give no phrase; from 10 up, higher counts pick lower phrase numbers,
	/// with 25 and over giving phrase 1.
	/// </summary>
	void NarradorPaleteada2Play()
	{
		//Pontuação da primeira tarja
		if( Paleteada.spaceQtd2 <= 0 )	return;
		if( Paleteada.spaceQtd2 >= 1	&&	Paleteada.spaceQtd2 <= 5 )	return;
		if( Paleteada.spaceQtd2 >= 6  &&  Paleteada.spaceQtd2 <= 9 )	return;
		
		
		//Chute ruim
		if( Paleteada.spaceQtd2 >= 10 && Paleteada.spaceQtd2 <= 12)
		{
			//Som de chute ruim
			narrador.SendMessage("Paleteada", 4);
			return;
		}
		//Chute mais ou menos
		else if( Paleteada.spaceQtd2 >= 13 && Paleteada.spaceQtd2 <= 18 )
		{
			//Som de chute mais ou menos
			narrador.SendMessage("Paleteada", 3);
			return;
		}
		//Chute bom
		else if( Paleteada.spaceQtd2 >= 19 && Paleteada.spaceQtd2 <= 24)
		{
			//Som de chute bom
			narrador.SendMessage("Paleteada", 2);
			return;
		}
		//Chute perfeito
		else if( Paleteada.spaceQtd2 >= 25 )
		{
			//Som de Chute Perfeito
			narrador.SendMessage("Paleteada", 1);
			return;
		}
	}
	
	/// <summary>
	/// Same bands as NarradorPaleteada2Play, applied to spaceQtd1.
	/// </summary>
	void NarradorPaleteada1Play()
	{
		//Pontuação da primeira tarja
		if( Paleteada.spaceQtd1 <= 0 )	return;
		if( Paleteada.spaceQtd1 >= 1	&&	Paleteada.spaceQtd1 <= 5 )	return;
		if( Paleteada.spaceQtd1 >= 6  &&  Paleteada.spaceQtd1 <= 9 )	return;
		
		
		//Chute ruim
		if( Paleteada.spaceQtd1 >= 10 && Paleteada.spaceQtd1 <= 12)
		{
			//Som de chute ruim
			narrador.SendMessage("Paleteada", 4);
			return;
		}
		//Chute mais ou menos
		else if( Paleteada.spaceQtd1 >= 13 && Paleteada.spaceQtd1 <= 18 )
		{
			//Som de chute mais ou menos
			narrador.SendMessage("Paleteada", 3);
			return;
		}
		//Chute bom
		else if( Paleteada.spaceQtd1 >= 19 && Paleteada.spaceQtd1 <= 24)
		{
			//Som de chute bom
			narrador.SendMessage("Paleteada", 2);
			return;
		}
		//Chute perfeito
		else if( Paleteada.spaceQtd1 >= 25 )
		{
			//Som de Chute Perfeito
			narrador.SendMessage("Paleteada", 1);
			return;
		}
	}
}
