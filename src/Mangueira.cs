using System;
using System.Collections;
using UnityEngine;

/**
 * 	Master class, controlls all the PHASES of the game and all the inputs
 * 	Has a lot of counters to call specific movements of the calfs
 *	Calculates all the points and their huges
 */
[Serializable]
public class Mangueira : MonoBehaviour
{
		// The phase of the game
		// fase = 0 // Olhar o boi na porteira
		// fase = 1 // Separar
		// fase = 2 // Juri Aparte
		// fase = 3 // Pechada 1
		// fase = 4 // Juri Pechada 1
		// fase = 5 // Pechada 2
		// fase = 6 // Juri Pechada 2
		// fase = 7 // Mostrando resultados
		[NonSerialized]
		public static int fase = 0;

		// Maximum and minimum points that we want to the player gain in each fase
		[NonSerialized]
		public static string resultAparte = string.Empty;
		/// <summary>
		/// This is the per-second amount added to ptsSeparar in AddPoints when the distance is
		/// between 4 and 7. ResetVars restores it to 3.5.
		/// </summary>
		[NonSerialized]
		public static float pontoOk = 3.5f;
		[NonSerialized]
		public static float pontoBom = 7.5f;
		[NonSerialized]
		public static string resultPechada1 = string.Empty;
		[NonSerialized]
		public static string resultPechada2 = string.Empty;

		// Save if the cow and the calf are near or not
		[NonSerialized]
		public static bool isCalfNear;

		[NonSerialized]
		public static bool isAnimFinished;

		/**
		 *	Narrator Class
		 */
		public GameObject narrador;

		/**
		 *	Gets your distace from the calf
		 *	Gets the points you received
		 *	Counts the time passed
		 *	Controlls the time you take to move between the griles 
		 *	(you cant go too fast neither too slow)
		 *	Count of the first pechada time
		 *	Count of the second pechada time
		 */
		[NonSerialized]
		public static float distance;
		[NonSerialized]
		public static float distanceNovilho3;
		[NonSerialized]
		public static float distanceNovilho4;
		/// <summary>
		/// This is the per-second amount when the distance is 4 or less. ResetVars sets it to 0, so
		/// a close calf adds nothing.
		/// </summary>
		[NonSerialized]
		public static float pontoRuim;
		[NonSerialized]
		public static float totalTime;
		[NonSerialized]
		public static float ptsSeparar;
		[NonSerialized]
		public static float tempoPechada1 = 45;
		[NonSerialized]
		public static float tempoPechada2 = 45;

		/**
		 *	Validations to check if we need to check a variable or call a anim or something new
		 */
		[NonSerialized]
		public static bool novilho1Out;
		[NonSerialized]
		public static bool novilho2Out;
		[NonSerialized]
		public static bool checkIsOk;
		[NonSerialized]
		public static bool pechada1Timer;
		[NonSerialized]
		public static bool pechada2Timer;
		[NonSerialized]
		public static bool isPechada1Valid;
		[NonSerialized]
		public static bool isPechada2Valid;
		[NonSerialized]
		public static bool isPechadaDone;
		[NonSerialized]
		public static bool isPechadaAllowed;
		[NonSerialized]
		public static bool novilho1Destroyed;
		[NonSerialized]
		public static bool novilho2Destroyed;
		[NonSerialized]
		public static bool novilho3Destroyed;
		[NonSerialized]
		public static bool novilho3canWalk;
		[NonSerialized]
		public static bool novilho4canWalk;
		[NonSerialized]
		public static bool showScore;
		[NonSerialized]
		public static bool isGameOver;
		[NonSerialized]
		public static bool canNovilhoExit;

		/**
		 *	Points for the game, all the highs and all the interactions
		 */
		[NonSerialized]
		public static float aparteNota;
		[NonSerialized]
		public static float aparteNotaTemp;
		[NonSerialized]
		public static float ptsPechada1;
		[NonSerialized]
		public static float ptsPechada1Temp;
		[NonSerialized]
		public static float ptsPechada2;
		[NonSerialized]
		public static float ptsPechada2Temp;
		[NonSerialized]
		public static float ptsMangueiraTotal;
		// The three juries sentence, follow the work of the 3 juries
		[NonSerialized]
		public static float juri1;
		[NonSerialized]
		public static float juri2;
		[NonSerialized]
		public static float juri3;

		/**
		 *	Colors to show the points in the screen
		 */
		[NonSerialized]
		public static UnityEngine.Color colorGreen;
		[NonSerialized]
		public static UnityEngine.Color colorYellow;
		[NonSerialized]
		public static UnityEngine.Color colorOrange;
		[NonSerialized]
		public static UnityEngine.Color colorRed;

		[NonSerialized]
		public static UnityEngine.Material mangueiraSkybox;

		/**
		 *	Game Over variables
		 */
		public UILabel frase;
		[NonSerialized]
		public static string fraseGameOver1;
		[NonSerialized]
		public static string fraseGameOver2;
		/// <summary>
		/// This makes sure the phase-2 narrator line in Update is sent once per game, not every
		/// frame.
		/// </summary>
		public bool narradorCalledOnce;
		public UnityEngine.Material skyboxMat;

		public Mangueira ()
		{
		}

		// Function Start, executed ONE TIME in the beggining of the game
		public virtual void Start ()
		{
				/**
				 *	Changes the skybox to the game standard to the mangueira
				 */
				RenderSettings.ambientLight = Color.white;
				// The material is kept in a static field so that the static ResetVars can reapply
				// the same skybox.
				mangueiraSkybox = skyboxMat;
				RenderSettings.skybox = mangueiraSkybox;

				/**
				 *	Reset each bool present in MangueiraMobileInputs class
				 */
				MangueiraMobileInputs.horseWalking = false;
				MangueiraMobileInputs.horseRunning = false;
				MangueiraMobileInputs.horseBackward = false;
				MangueiraMobileInputs.inputLeft = false;
				MangueiraMobileInputs.inputRight = false;
				MangueiraMobileInputs.pechadaInput = false;
				MangueiraMobileInputs.directionInput = 0;

				frase = (UILabel)GameObject.Find("DescritivoGameOver").GetComponent(typeof(UILabel));
				fraseGameOver1 = "Mantenha os dois novilhos separados! Você tem até 45 segundos para mostrar controle e completar esta etapa.";
				fraseGameOver2 = "Você tem até 45 segundos para pechar o novilho. Tente acertá-lo em um ângulo de 45 graus para melhores notas!";

				//Define what scene we are
				Global.sceneControl = "Mangueira";

				//Calls the function that reset all the vars below
				ResetVars ();
		
				/**
				 *	After the reset vars, we call the narrator to say witch corral we are
				 *	we can have 3, corral 1, 2 nor 3 each one with its own sentence
				 *	See the declaration in the Narrador class
				 */
				narrador.SendMessage ("Inicio", UnityEngine.Random.Range (1, 4));

				//The colors used to show the points
				colorGreen = new UnityEngine.Color (0.54509807f, 0.54901963f, 0.015686275f, 1);
				colorYellow = new UnityEngine.Color (0.85882354f, 0.7921569f, 0.12156863f, 1);
				colorOrange = new UnityEngine.Color (0.95686275f, 0.34117648f, 0.05490196f, 1);
				colorRed = new UnityEngine.Color (1, 0, 0, 1);
		}

		/**
		 *	Update is called once per frame
		 *	Basically controls the flow of the gain in the game
		 *	Control the phases and the points
		 *	Call the methods for the points and the phase and calls the juries and narrator
		 *	As the radio scene have specifics custom narrations, a lot of the calls what Narrator script does are inside this script
		 *	to separe in the correct order to the time and mechanism or the game
		 */
		public virtual void Update ()
		{
				// This is always true. It is only compared against the destroyed flags further
				// down.
				var num = true;
				if (isGameOver) {
						Frases.recebeFrase ((0));
				}

				// Check of the points of the aparte distance
				if (fase == 2 && !checkIsOk) {
						checkIsOk = true;

						// Calculates the distance that the player got and gets the points from it
						if (distance <= 4) {
								StartCoroutine (AddPoints (pontoRuim));
						} else if (distance > 4 && distance < 7) {
								StartCoroutine (AddPoints (pontoOk));
						} else if (distance >= 7) {
								StartCoroutine (AddPoints (pontoBom));
						}

				}

				//It calls the narrator if this is the first time of the game que reach fase == 2
				if (fase == 2 && !narradorCalledOnce) {
						narradorCalledOnce = true;
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (4, 6));
				}

				// This works the same way as the aparte loop. AtualizaTimerPechada1 clears
				// pechada1Timer after each tick, which lets this line start the next one-second
				// tick.
				if (fase == 4 && !pechada1Timer) {
						pechada1Timer = true;
						StartCoroutine (AtualizaTimerPechada1 ());
				}

				if (fase == 6 && !pechada2Timer) {
						pechada2Timer = true;
						StartCoroutine (AtualizaTimerPechada2 ());
				}

				// Check witch novilho to put in the corral in the second pechada, there are two variations, all defined in runtime
				if (novilho1Destroyed == num && novilho2Destroyed == num) {
						novilho3canWalk = true;
				}

				if (novilho3Destroyed == num) {
						novilho4canWalk = true;
				}

				// Last fase, when you show the points earned in the game
				if (fase == 8) {
						showScore = true;
				}
		}

		/**
		 *	ADD POINTS FOR THE APARTE
		 *	It plays when the player arrive in the distance where it is possible to apart (until the time runs out)
		 *	It adds the points are time easing in relation of the time
		 *	Notary phases STARTS here in the code
		 */
		public virtual IEnumerator AddPoints (float points)
		{
				// Each call of this coroutine is one second of aparte time. totalTime counts the
				// ticks.
				yield return new UnityEngine.WaitForSeconds (1);
				ptsSeparar += points;
				totalTime += 1;
				Countdown.recebeTempoAparte ((totalTime));

				// Narrator is called here between the inputs and the timer because of the timing and the order of the game that the developers passed
				if (totalTime == 8) {
						if (ptsSeparar >= 40) {
								narrador.SendMessage ("Aparte", UnityEngine.Random.Range (4, 6));
						} else if (ptsSeparar < 40) {
								narrador.SendMessage ("Aparte", UnityEngine.Random.Range (8, 10));
						}
				}

				// if the apart itsnt done, it waits until they apart, after the timer starts to play again
				if (totalTime < 45) {
						if (ptsSeparar < 100) {
								// Clearing the flag lets Update start the next tick. Leaving it
								// set stops the loop.
								checkIsOk = false;
						} else {
								// The phase must change before the grade is computed. Otherwise
								// the next frame in phase 2 could start another tick.
								fase = 3;
								CameraMangueiraControl.callAnim (1);
								ComputarPtsAparte ();
						}
				} else {
						CameraMangueiraControl.callAnim (1);
						ScoreFlash.Push ("NÃO APARTOU BEM!", colorRed);
						aparteNota = 0;
						resultAparte = "F";
						fase = 3;
				}
		}

		/**
		 *	POINTS TO THE APART SHOW ON SCREEN
		 *	This methods counts the final time and calls the function to show on screen what the player have recieved
		 */
		public virtual void ComputarPtsAparte ()
		{
				// Called one time to check how much time the aparte looked in the total
				if (totalTime <= 18) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (1, 3));
						ScoreFlash.Push ("PERFEITO!", colorGreen);
						aparteNota = 10;
						resultAparte = "A";
				} else if (totalTime > 18 && totalTime <= 19) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (4, 6));
						ScoreFlash.Push ("MUITO BOM!", colorYellow);
						aparteNota = 9.75f;
						resultAparte = "B";
				} else if (totalTime > 19 && totalTime <= 20) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (4, 6));
						ScoreFlash.Push ("MUITO BOM!", colorYellow);
						aparteNota = 9.50f;
						resultAparte = "B";
				} else if (totalTime > 20 && totalTime <= 21) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (4, 6));
						ScoreFlash.Push ("MUITO BOM!", colorYellow);
						aparteNota = 9.25f;
						resultAparte = "B";
				} else if (totalTime > 21 && totalTime <= 22) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (4, 6));
						ScoreFlash.Push ("MUITO BOM!", colorYellow);
						aparteNota = 9;
						resultAparte = "B";
				} else if (totalTime > 22 && totalTime <= 23) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (4, 6));
						ScoreFlash.Push ("BOM!", colorOrange);
						aparteNota = 8.75f;
						resultAparte = "C";
				} else if (totalTime > 23 && totalTime <= 24) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (4, 6));
						ScoreFlash.Push ("BOM!", colorOrange);
						aparteNota = 8.50f;
						resultAparte = "C";
				} else if (totalTime > 24 && totalTime <= 25) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (6, 8));
						ScoreFlash.Push ("BOM!", colorOrange);
						aparteNota = 8.25f;
						resultAparte = "C";
				} else if (totalTime > 25 && totalTime <= 26) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (6, 8));
						ScoreFlash.Push ("BOM!", colorOrange);
						aparteNota = 8;
						resultAparte = "C";
				} else if (totalTime > 26 && totalTime <= 27) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (6, 8));
						ScoreFlash.Push ("REGULAR!", colorOrange);
						aparteNota = 7.75f;
						resultAparte = "D";
				} else if (totalTime > 27 && totalTime <= 28) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (6, 8));
						ScoreFlash.Push ("REGULAR!", colorOrange);
						aparteNota = 7.50f;
						resultAparte = "D";
				} else if (totalTime > 28 && totalTime <= 29) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (6, 8));
						ScoreFlash.Push ("REGULAR!", colorOrange);
						aparteNota = 7.25f;
						resultAparte = "D";
				} else if (totalTime > 29 && totalTime <= 30) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (6, 8));
						ScoreFlash.Push ("REGULAR!", colorOrange);
						aparteNota = 7;
						resultAparte = "D";
				} else if (totalTime > 30 && totalTime <= 31) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (8, 12));
						ScoreFlash.Push ("RUIM!", colorRed);
						aparteNota = 6.75f;
						resultAparte = "E";
				} else if (totalTime > 31 && totalTime <= 32) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (8, 12));
						ScoreFlash.Push ("RUIM!", colorRed);
						aparteNota = 6.50f;
						resultAparte = "E";
				} else if (totalTime > 32 && totalTime <= 33) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (8, 12));
						ScoreFlash.Push ("RUIM!", colorRed);
						aparteNota = 6.25f;
						resultAparte = "E";
				} else if (totalTime > 33 && totalTime <= 34) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (8, 12));
						ScoreFlash.Push ("RUIM!", colorRed);
						aparteNota = 6;
						resultAparte = "E";
				} else if (totalTime > 34 && totalTime <= 35) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (8, 12));
						ScoreFlash.Push ("RUIM!", colorRed);
						aparteNota = 5.75f;
						resultAparte = "F";
				} else if (totalTime > 35 && totalTime <= 36) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (8, 12));
						ScoreFlash.Push ("RUIM!", colorRed);
						aparteNota = 5.50f;
						resultAparte = "F";
				} else if (totalTime > 36 && totalTime <= 37) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (8, 12));
						ScoreFlash.Push ("RUIM!", colorRed);
						aparteNota = 5.25f;
						resultAparte = "F";
				} else if (totalTime > 37 && totalTime <= 38) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (8, 12));
						ScoreFlash.Push ("RUIM!", colorRed);
						aparteNota = 5;
						resultAparte = "F";
				} else if (totalTime > 38 && totalTime <= 39) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (8, 12));
						ScoreFlash.Push ("RUIM!", colorRed);
						aparteNota = 4.75f;
						resultAparte = "F";
				} else if (totalTime > 39 && totalTime <= 40) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (8, 12));
						ScoreFlash.Push ("RUIM!", colorRed);
						aparteNota = 4.50f;
						resultAparte = "F";
				} else if (totalTime > 40 && totalTime <= 41) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (8, 12));
						ScoreFlash.Push ("RUIM!", colorRed);
						aparteNota = 4.25f;
						resultAparte = "F";
				} else if (totalTime > 41 && totalTime <= 45) {
						narrador.SendMessage ("Aparte", UnityEngine.Random.Range (8, 12));
						ScoreFlash.Push ("RUIM!", colorRed);
						aparteNota = 4f;
						resultAparte = "F";
				}

				// The unscaled grade is kept for display. aparteNota itself becomes the weighted
				// share of the total.
				aparteNotaTemp = aparteNota;
				// The weight turns the 0 to 10 grade into about 0 to 13.33. For example, 9 x 1.333
				// = 11.997.
				aparteNota *= 1.333f;


				// Conditions to call the extra audios
				if (aparteNota > 10f) {
						CrowdControl.sucessSoundTrigger = true;
				} else {
						if (aparteNota < 9.9f) {
								CrowdControl.failSoundTrigger = true;
						}
				}
		}

		/**
		 *	POINTS TO THE PECHADA 1 SHOW ON SCREEN
		 *	This methods counts the angle and calls the function to show on screen what the player have recieved
		 */
		public static void PointsPechada1 (float points)
		{
				// Called one time to check of the final points that the player got in the first pechada
				if (points > 37 && points < 52) {
						ptsPechada1 = 10;
						ScoreFlash.Push ("PERFEITO!", colorGreen);
						resultPechada1 = "A";
				} else if (points > 30 && points <= 37) {
						ptsPechada1 = 9;
						ScoreFlash.Push ("MUITO BOM!", colorYellow);
						resultPechada1 = "B";
				} else if (points > 20 && points <= 30) {
						ptsPechada1 = 8;
						ScoreFlash.Push ("BOM!", colorOrange);
						resultPechada1 = "C";
				} else if (points > 10 && points <= 20) {
						ptsPechada1 = 7;
						ScoreFlash.Push ("REGULAR!", colorOrange);
						resultPechada1 = "D";
				} else if (points > 0 && points <= 10) {
						ptsPechada1 = 6;
						ScoreFlash.Push ("RUIM!", colorRed);
						resultPechada1 = "E";
				} else if (points >= 52 && points < 60) {
						ptsPechada1 = 9;
						ScoreFlash.Push ("MUITO BOM!", colorYellow);
						resultPechada1 = "B";
				} else if (points >= 60 && points < 70) {
						ptsPechada1 = 8;
						ScoreFlash.Push ("BOM!", colorOrange);
						resultPechada1 = "C";
				} else if (points >= 70 && points < 80) {
						ptsPechada1 = 7;
						ScoreFlash.Push ("REGULAR!", colorOrange);
						resultPechada1 = "D";
				} else if (points >= 80 && points < 90) {
						ptsPechada1 = 6;
						ScoreFlash.Push ("RUIM!", colorRed);
						resultPechada1 = "E";
				} else {
						ptsPechada1 = 0;
						ScoreFlash.Push ("NÃO PECHOU!", colorRed);
						resultPechada1 = "F";
				}

				// Setting this flag freezes the countdown in AtualizaTimerPechada1. The timer then
				// stops decrementing and stops rescheduling itself.
				isPechada1Valid = true;

				ptsPechada1Temp = ptsPechada1;
				// The weight turns the 0 to 10 grade into about 0 to 3.335. For example, 8 x
				// 0.3335 = 2.668.
				ptsPechada1 *= (float)0.3335f;

				// Conditions to call the extra audios
				if (ptsPechada1 > 2f) {
						CrowdControl.sucessSoundTrigger = true;
				} else {
						if (ptsPechada1 < 1.9f) {
								CrowdControl.failSoundTrigger = true;
						}
				}

				print("Angulo: " + points);
				print("Pechada 1: " + ptsPechada1);
		}

		/**
		 *	POINTS TO THE PECHADA 2 SHOW ON SCREEN
		 *	This methods counts the angle and calls the function to show on screen what the player have recieved
		 */
		public static void PointsPechada2 (float points)
		{
				// Called one time to check of the final points that the player got in the second pechada
				if (points > 37 && points < 52) {
						ptsPechada2 = 10;
						ScoreFlash.Push ("PERFEITO!", colorGreen);
						resultPechada2 = "A";
				} else if (points > 30 && points <= 37) {
						ptsPechada2 = 9;
						ScoreFlash.Push ("MUITO BOM!", colorYellow);
						resultPechada2 = "B";
				} else if (points > 20 && points <= 30) {
						ptsPechada2 = 8;
						ScoreFlash.Push ("BOM!", colorOrange);
						resultPechada2 = "C";
				} else if (points > 10 && points <= 20) {
						ptsPechada2 = 7;
						ScoreFlash.Push ("REGULAR!", colorOrange);
						resultPechada2 = "D";
				} else if (points > 0 && points <= 10) {
						ptsPechada2 = 6;
						ScoreFlash.Push ("RUIM!", colorRed);
						resultPechada2 = "E";
				} else if (points >= 52 && points < 60) {
						ptsPechada2 = 9;
						ScoreFlash.Push ("MUITO BOM!", colorYellow);
						resultPechada2 = "B";
				} else if (points >= 60 && points < 70) {
						ptsPechada2 = 8;
						ScoreFlash.Push ("BOM!", colorOrange);
						resultPechada2 = "C";
				} else if (points >= 70 && points < 80) {
						ptsPechada2 = 7;
						ScoreFlash.Push ("REGULAR!", colorOrange);
						resultPechada2 = "D";
				} else if (points >= 80 && points < 90) {
						ptsPechada2 = 6;
						ScoreFlash.Push ("RUIM!", colorRed);
						resultPechada2 = "E";
				} else {
						ptsPechada2 = 0;
						ScoreFlash.Push ("NÃO PECHOU!", colorRed);
						resultPechada2 = "F";
				}

				// Setting this flag freezes the countdown in AtualizaTimerPechada2.
				isPechada2Valid = true;

				ptsPechada2Temp = ptsPechada2;
				ptsPechada2 *= (float)0.3335f;

				// Conditions to call the extra audios
				if (ptsPechada2 > 2f) {
						CrowdControl.sucessSoundTrigger = true;
				} else {
						if (ptsPechada2 < 1.9f) {
								CrowdControl.failSoundTrigger = true;
						}
				}
 
				print("Angulo: " + points);
				print("Pechada 2: " + ptsPechada2);

				// The second pechada is the last graded step, so the final total is computed here.
				ComputarPtsTotal ();
		}

		/**
		 *	POINTS TO THE MANGUEIRA in TOTAL SHOW ON SCREEN
		 *	This methods counts the points from the Aparte, Pechada1 and Pechada2 and calls the function to show on screen what the player got in the whole event
		 */
		public static void ComputarPtsTotal ()
		{
				//Add all points of aparte, pechada 1 and 2 plus makes the operation to divide to the 3 juries
				ptsMangueiraTotal = aparteNota + ptsPechada1 + ptsPechada2;

				JuriNotes ();

				print("Mangueira Total: " + ptsMangueiraTotal);
		}

		/**
		 *	COUNTDOWN VALUE to the PECHADA 1.
		 *	It plays when the player eter in the arena
		 */
		public virtual IEnumerator AtualizaTimerPechada1 ()
		{
				yield return new UnityEngine.WaitForSeconds (1);
				// Each tick removes one second until the pechada is validated. After validation,
				// pechada1Timer stays true, so Update never starts another tick.
				if (tempoPechada1 > 0) {
						if (!isPechada1Valid) {
								tempoPechada1 -= 1;
								pechada1Timer = false;
						}
				} else {
						// When the 45 seconds run out, the game moves to phase 5 and the pechada
						// is scored as a miss.
						fase = 5;
						CameraMangueiraControl.callAnim (2);
						PointsPechada1 (0);
				}

				// The countdown display gets updated on every tick, including the ticks after
				// validation.
				Countdown.recebeTempoPechada (tempoPechada1);
		}

		/**
		 *	COUNTDOWN VALUE to the PECHADA 2.
		 *	Same as Pechada 1
		 */
		public virtual IEnumerator AtualizaTimerPechada2 ()
		{
				yield return new UnityEngine.WaitForSeconds (1);
				// This follows the same rules as AtualizaTimerPechada1, but a timeout leads to
				// phase 7.
				if (tempoPechada2 > 0) {
						if (!isPechada2Valid) {
								tempoPechada2 -= 1;
								pechada2Timer = false;
						}
				} else {
						fase = 7;
						CameraMangueiraControl.callAnim (3);
						PointsPechada2 (0);
				}

				Countdown.recebeTempoPechada (tempoPechada2);
		}

		/**
		 *	This methods calculateds the operation to divide the 3 juries and yet separe in complete numbers and .25s
		 */
		public static void JuriNotes ()
		{

				//Choose one random juri to be lower, the other it will be "normal" and then more as .25 in the first "normal" number from Pontos Mangueira
				//for example, pontoMangueira = 10
				// 10/2 = 5
				// juri1 = 5.25
				// juri2 = 5
				// juri3 = 4.75

				int juriRandom = UnityEngine.Random.Range (1, 4);

				//Atribuition of the pontMangueira that we already count, to the three jury separed
				if (ptsMangueiraTotal <= 19 && ptsMangueiraTotal >= 1) {
						switch (juriRandom) {
						case 1:
								juri1 = ptsMangueiraTotal / 2 + (float)0.25;
								juri2 = ptsMangueiraTotal / 2;
								juri3 = ptsMangueiraTotal / 2 - (float)0.25;
								break;
						case 2:
								juri1 = ptsMangueiraTotal / 2 - (float)0.25;
								juri2 = ptsMangueiraTotal / 2 + (float)0.25;
								juri3 = ptsMangueiraTotal / 2;
								break;
						case 3:
								juri1 = ptsMangueiraTotal / 2;
								juri2 = ptsMangueiraTotal / 2 - (float)0.25;
								juri3 = ptsMangueiraTotal / 2 + (float)0.25;
								break;
						}

						// Each judge's score is snapped to a multiple of 0.25. For example, 7.6
						// becomes 7.5 and 7.9 becomes 8.
						juri1 = RoundJuri(juri1);
						juri2 = RoundJuri(juri2);
						juri3 = RoundJuri(juri3);

				} else {
						juri1 = ptsMangueiraTotal / 2;
						juri2 = ptsMangueiraTotal / 2;
						juri3 = ptsMangueiraTotal / 2;
				}

				//Make the Math.Floor in the 3 juries notes and the total + transforms the numbers in whole


				juri1 = (UnityEngine.Mathf.Floor (juri1 * 100)) / 100;
				juri2 = (UnityEngine.Mathf.Floor (juri2 * 100)) / 100;
				juri3 = (UnityEngine.Mathf.Floor (juri3 * 100)) / 100;

				ptsMangueiraTotal = (UnityEngine.Mathf.Floor (ptsMangueiraTotal * 100)) / 100;

				// Global.pontosMangueira receives the total truncated to two decimals, not the
				// judges' scores.
				Global.pontosMangueira = ptsMangueiraTotal;
		}

		/**
		 *	RESET VARS 
		 *	Called in the start, its all the private vars inside the class
		 */
		public static void ResetVars ()
		{
				// Reset the skybox to the original
				RenderSettings.ambientLight = Color.white;
				// This reuses the material stored by Start. Start must therefore set
				// mangueiraSkybox before calling ResetVars.
				RenderSettings.skybox = mangueiraSkybox;

				// All of this game's state lives in statics. Statics keep their values across
				// scene reloads, so every field has to be reset here for a new round.
				fase = 0;
				isAnimFinished = false;
				distance = 0;
				distanceNovilho3 = 0;
				distanceNovilho4 = 0;

				novilho1Out = false;
				novilho2Out = false;
				isCalfNear = false;
				checkIsOk = false;

				pontoRuim = 0;
				pontoOk = 3.5f;
				pontoBom = 7.5f;
				totalTime = 0;
				ptsSeparar = 0;
				ptsPechada1 = 0;
				ptsPechada2 = 0;
				ptsMangueiraTotal = 0;
				tempoPechada1 = 45;
				tempoPechada2 = 45;
				pechada1Timer = false;
				pechada2Timer = false;
				isPechada1Valid = false;
				isPechada2Valid = false;
				aparteNota = 0;
				aparteNotaTemp = 0;
				isPechadaDone = false;
				isPechadaAllowed = false;

				novilho1Destroyed = false;
				novilho2Destroyed = false;
				novilho3Destroyed = false;
				novilho3canWalk = false;
				novilho4canWalk = false;
				showScore = false;
				isGameOver = false;

				juri1 = 0;
				juri2 = 0;
				juri3 = 0;
				canNovilhoExit = false;
				// The player starts disallowed. Other code is responsible for enabling the player
				// once the round is under way.
				Global.isPlayerAllowed = false;

				Global.inGame = true;
				CrowdControl.sucessSoundTrigger = false;
				CrowdControl.failSoundTrigger = false;
				// Reset the timebase
				Time.timeScale = 1;

				/**
				 *	Reset all the bools that manipulates the mobile controll
				 */
				MangueiraMobileInputs.horseWalking = false;
				MangueiraMobileInputs.horseRunning = false;
				MangueiraMobileInputs.horseBackward = false;
				MangueiraMobileInputs.inputLeft = false;
				MangueiraMobileInputs.inputRight = false;
				MangueiraMobileInputs.pechadaInput = false;
				MangueiraMobileInputs.directionInput = 0;

		}

		//Function that rounds the numbers to the correct .25
		public static float RoundJuri (float number)
		{
				// Only the fractional part from 0 up to 1 decides the rounding step. The whole
				// part is kept as is.
				var floorNumber = UnityEngine.Mathf.Floor (number);
				var newNumber = number - floorNumber;

				print("floorNumber: " + floorNumber);
				print("newNumber: " + newNumber);


				//as we wait only bettween 0 and 1 on these ranges we can have:
				//if it is betwwen 0 +0.13 we return number as is
				//else
				//if it is between 0.13 + 0.37 we return number + .25
				//else
				//if it is between x + 0.62 we return number + .50
				//else
				//if it is between x + 0.87 we return number + .75
				//else
				//if it is between x + 1 we return number + 1 (and we take the floor off)

				if (newNumber >= 0 && newNumber < 0.13f) {
						print("return: " + floorNumber + 0.00f);
						return floorNumber + 0.00f;
				} else if (newNumber >= 0.13f && newNumber < 0.37f) {
						print("return: " + floorNumber + 0.25f);
						return floorNumber + 0.25f;
				} else if (newNumber >= 0.37f && newNumber < 0.62f) {
						print("return: " + floorNumber + 0.50f);
						return floorNumber + 0.5f;
				} else if (newNumber >= 0.62f && newNumber < 0.87f) {
						print("return: " + floorNumber + 0.75f);
						return floorNumber + 0.75f;
				} else if (newNumber >= 0.87f && newNumber < 1.00f) {
						print("return: " + floorNumber + 1f);
						return floorNumber + 1f;
				}

				return 0;
		}
}
