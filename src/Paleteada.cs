/*
 * Runs a phase-driven horse-and-steer minigame entirely through static state, which
 * PaleteadaMobileInputs also reads and writes. The int fase selects what Update, the per-second
 * AtualizaTimer coroutine and LateUpdate do. In phases 2, 5, 9 and 12 a one-second tick awards
 * guide points from the horse's lateral offset. In phases 3 and 10 touch presses are counted and
 * later graded, and too few presses end the attempt. When isPaleteadaEnd is raised in phase 14,
 * LateUpdate totals everything, JuriNotes splits it among three judges and writes the result into
 * Global.
 */
using UnityEngine;
using System.Collections;

public class Paleteada : MonoBehaviour {

	static public bool isPaleteadaStart;
	/// <summary>
	/// Phase number: 2, 5, 9 and 12 are timed guide phases, 3 and 10 count presses, 6 schedules the
	/// partial score, 14 allows the final score, and 15 is forced on game over.
	/// </summary>
	static public int fase;
	static public float distance;
	/// <summary>
	/// Must stay strictly between -3 and 3 for any guide tick to score.
	/// </summary>
	static public float distanceZ;
	/// <summary>
	/// Lateral offset sampled by AddPoints; guides 1 and 2 score only when it is positive, guides 3
	/// and 4 only when it is negative.
	/// </summary>
	static public float distanceX;
	static public float horseX;

	static public float pontosGuia1;
	static public float pontosGuia2;
	static public float pontosGuia3;
	static public float pontosGuia4;
	
	static public float pontosPaleteada1;
	static public float pontosPaleteada2;
	
	static public float totalPtsGuia;
	static public float totalPtsPaleteada;
	
	static public float totalScore;
	static public float parcialScore;

	static public float newTotalScore;
	static public float newParcialScore;

	static public bool isPtsGuia1Allowed;
	static public bool isGameOver;
	static public bool isPaleteada1Allowed;
	static public bool isPaleteada2Allowed;

	static public float ptsQTE1;
	static public float ptsQTE2;
	static public float totalQte;

	static public bool isKeyAllowed;
	/// <summary>
	/// Press counters for phases 3 and 10, incremented on each touch start by PaleteadaMobileInputs
	/// and graded by PontuacaoPaleteadaParte1 and 2.
	/// </summary>
	static public int spaceQtd1;
	static public int spaceQtd2;
	static public bool showScore;
	static public bool showScoreParcial;
	static public bool isPaleteadaEnd;
	static public float juri1;
	static public float juri2;
	static public float juri3;
	/// <summary>
	/// Latches the phase-6 partial score so CallParcialNotes starts once per attempt; ResetVars
	/// clears it.
	/// </summary>
	static public bool midOnce;
	
	static public bool isHorsePositionOk;
	static public string fraseGameOver1;
	static public string fraseGameOver2;

	
	static public Color colorGreen;
	static public Color colorYellow;
	static public Color colorOrange;
	static public Color colorRed;

	static public UILabel frase;
		
	/// <summary>
	/// Seconds elapsed in the current guide phase; Update zeroes it in every other phase, so each
	/// guide phase counts from 0.
	/// </summary>
	static public int totalTime;
	/// <summary>
	/// True while an AtualizaTimer coroutine is waiting, so Update runs at most one tick at a time.
	/// </summary>
	static public bool timerReset;
	
	static public string resultGuia1 = string.Empty;
	static public string resultGuia2 = string.Empty;
	static public string resultGuia3 = string.Empty;
	static public string resultGuia4 = string.Empty;
	static public string resultPaleteada1 = string.Empty;
	static public string resultPaleteada2 = string.Empty;
	static public string resultQte1 = string.Empty;
	static public string resultQte2 = string.Empty;
		
	static public Material paleteadaSkybox;
	public Material skyboxMat;
	/// <summary>
	/// Last phase seen by Update; it starts at 0, so no camera call happens until fase first leaves
	/// 0.
	/// </summary>
	int faseAnterior;
	
	public void Start () {
		
		// The static copy lets the static ResetVars reapply the skybox, which is why it is
		// assigned before ResetVars runs.
		paleteadaSkybox = skyboxMat;
		RenderSettings.skybox = paleteadaSkybox;	
		Global.sceneControl = "Paleteada";
		
		frase = (UILabel)GameObject.Find("DescritivoGameOver").GetComponent(typeof(UILabel));
		fraseGameOver1 = "Posicione seu cavalo paralelamente ao novilho. Não avance a frente nem fique para trás - ele pode escapar!";
		fraseGameOver2 = "Aperte espaço rapidamente para por pressão no novilho e iniciar a retomada. Quanto mais vezes apertar, melhor!";

		// Overall score is the average of the three event scores floored to three decimals, e.g.
		// 7, 8 and 9.5 give 24.5 / 3 = 8.1666, stored as 8.166.
		Global.pontosTotal = (Global.pontosDalrevan + Global.pontosMangueira + Global.pontosPaleteada)/3;
		Global.pontosTotal = Mathf.Floor(Global.pontosTotal*1000)/1000;
		
		FrasesPaleteada.recebeFrase (0);
		ResetVars ();
		
		// ResetVars does not touch these colours; the grading methods pass them to ScoreFlash.
		colorGreen = new Color(139f/255f,140f/255f,4f/255, 1);
		colorYellow = new Color(219f/255f,202f/255f,31f/255f, 1f);
		colorOrange = new Color(244f/255f,87f/255f,14f/255f, 1);
		colorRed = new Color(255f/255f,0f/255f,0f/255f, 1);
		
	}
	
	public void Update () {

		// Game over pins fase to 15 every frame, so the phase checks below and in LateUpdate all
		// see 15 and stop acting.
		if(isGameOver == true){
			Time.timeScale = 1f;
			fase = 15;
		}
		// The press opens while the steer runs to its spot; each phase's camera is called on entering it.
		isPaleteada1Allowed = fase == 3;
		isPaleteada2Allowed = fase == 10;
		if(fase != faseAnterior){
			faseAnterior = fase;
			// Phases not listed here, such as the guide phases, send animation 0.
			CameraPaleteadaControl.callAnim(fase == 3 ? 3 : fase == 6 ? 2 : fase == 7 ? 5 : fase == 10 ? 6 : fase == 13 ? 4 : 0);
		}
		
		if(fase == 2 || fase == 5 || fase == 9 || fase == 12){
			// timerReset stays true until the tick finishes, so the frames in between skip
			// starting another coroutine.
			if(timerReset == false){
				timerReset = true;
				StartCoroutine(AtualizaTimer());
			}
		}else{
			totalTime = 0;
		}
	}	
	
	/// <summary>
	/// Waits one second, counts it, then scores the guide of whichever phase is current at that
	/// moment. Only ticks 2 to 6 score, so each guide phase gets at most five scoring ticks; at 1
	/// point each, that caps a guide at 5, exactly the A threshold of the PontuacaoGuiaParte
	/// methods. Clearing timerReset at the end lets Update start the next tick.
	/// </summary>
	public IEnumerator AtualizaTimer(){
		yield return new WaitForSeconds(1);
		totalTime += 1;
		switch (fase) {
			
			case 2:	
				if(totalTime > 1 && totalTime < 7){
					AddPoints(1);
				}
			break;
			
			case 5:
				if(totalTime > 1 && totalTime < 7){
					AddPoints(2);
				}
			break;
				
			case 9:
				if(totalTime > 1 && totalTime < 7){
					AddPoints(3);
				}
			break;
				
			case 12:
				if(totalTime > 1 && totalTime < 7){
					AddPoints(4);
				}
			break;	
				
		}
		
		timerReset = false;
	
	}
	
	/// <summary>
	/// Adds 0.25 to 1 point for one tick by lateral distance, only while the horse position is ok
	/// and the calf is within 3 units along Z. The closer the horse, the more points; 0.5 or more
	/// units away is needed on either side.
	/// </summary>
	public void AddPoints(float guia) {
		
		
		float pontos = guia;

		// Example: guide 1 with distanceX 2.0 and distanceZ 1 falls in the 1.5 to 2.5 band and
		// adds 0.75; distanceX of 4 or more, or below 0.5, adds nothing.
		if (pontos == 1){
			if(isHorsePositionOk){
				if(distanceZ > -3 && distanceZ < 3){
					//De encontro atrás
					if(distanceX >= 3.5f && distanceX < 4){
						pontosGuia1 += 0.25f;
					}
					//Encontro atrás 
					else if(distanceX >= 2.5f && distanceX < 3.5f){
						pontosGuia1 += 0.5f;
					}
					//De ponta de pé
					else if(distanceX >= 1.5f && distanceX < 2.5f){
						pontosGuia1 += 0.75f; 
					}
					//Corpo a corpo
					else if(distanceX >= 0.5f && distanceX < 1.5f){
						pontosGuia1 += 1f; 
					}
				}
			}
		}
		else if (pontos == 2){
			if(isHorsePositionOk){
				if(distanceZ > -3 && distanceZ < 3){
					//De encontro atrás
					if(distanceX >= 3.5f && distanceX < 4){
						pontosGuia2 += 0.25f;
					}
					//Encontro atrás 
					else if(distanceX >= 2.5f && distanceX < 3.5f){
						pontosGuia2 += 0.5f;
					}
					//De ponta de pé
					else if(distanceX >= 1.5f && distanceX < 2.5f){
						pontosGuia2 += 0.75f; 
					}
					//Corpo a corpo
					else if(distanceX >= 0.5f && distanceX < 1.5f){
						pontosGuia2 += 1f; 
					}
				}
			}
		}
		else if (pontos == 3){
			//Largamos
			if(isHorsePositionOk){
				// Mirror of guides 1 and 2 on the negative side, with bands from -4 (exclusive) to
				// -0.5 (inclusive).
				if(distanceZ > -3 && distanceZ < 3){
					//De encontro atrás
					if(distanceX <= -3.5f && distanceX > -4f){
						pontosGuia3 += 0.25f;
					}
					//Encontro atrás 
					else if(distanceX <= -2.5f && distanceX > -3.5f){
						pontosGuia3 += 0.5f;
					}
					//De ponta de pé
					else if(distanceX <= -1.5f && distanceX > -2.5f){
						pontosGuia3 += 0.75f; 
					}
					//Corpo a corpo
					else if(distanceX <= -0.5f && distanceX > -1.5f){
						pontosGuia3 += 1f; 
					}
				}
			}
		}
		else if (pontos == 4){
			//Larga
			if(isHorsePositionOk){
				// Guide 4 uses whole-unit bands: (-4,-3], (-3,-2], (-2,-1] and [-1,-0.5]; -1
				// itself matches the 0.75 band first.
				if(distanceZ > -3 && distanceZ < 3){
					//De encontro atrás
					if(distanceX <= -3 && distanceX > -4){
						pontosGuia4 += 0.25f;
					}
					//Encontro atrás 
					else if(distanceX <= -2 && distanceX > -3){
						pontosGuia4 += 0.5f;
					}
					//De ponta de pé
					else if(distanceX <= -1 && distanceX > -2){
						pontosGuia4 += 0.75f; 
					}
					//Corpo a corpo
					else if(distanceX >= -1f && distanceX <= -0.5f){
						pontosGuia4 += 1f; 
					}
				
				}
			}
		}
	}
	
	public void LateUpdate () {
		
		if(isPaleteadaEnd){
			// Consuming the flag at once means the final score is computed a single time per
			// raise, and only if phase 14 was reached without game over.
			isPaleteadaEnd = false;
			
			if(isGameOver == false && fase == 14){
				showScore = true;
				totalPtsGuia = pontosGuia1 + pontosGuia2 + pontosGuia3 + pontosGuia4;
				totalPtsPaleteada = pontosPaleteada1 + pontosPaleteada2;
				pontosRetomadaGeral();
				// Example: guides summing 16 and press scores 8 and 9 give (16 + 17) / 2 = 16.5.
				totalScore = (totalPtsGuia + totalPtsPaleteada)/2;
				// totalQte is doubled before it is added, so QTE scores of 3 and 4 add 14 to the
				// total.
				totalQte += totalQte;
				totalScore += totalQte;
				JuriNotes();				
			}
		}	
		
		// Phase 6 shows the partial score two seconds after it begins; midOnce keeps later frames
		// from starting more coroutines.
		if (fase == 6 && midOnce == false){
			midOnce = true;
			StartCoroutine(CallParcialNotes());
		}
	}	
	
	//Guia 1
	static public void PontuacaoGuiaParte1() {
		
		// Grade scale: 5 or more is A, [4,5) B, [3,4) C, [1,3) D and below 1 E; A and B raise the
		// success sound, E the fail sound. The other PontuacaoGuiaParte methods repeat this scale
		// for their own guide.
		if (pontosGuia1 >= 5) {
			ScoreFlash.Push ("PERFEITO!", colorGreen);
			resultGuia1 = "A";
			CrowdControl.sucessSoundTrigger = true;
		} else if (pontosGuia1 < 5 && pontosGuia1 >= 4) {
			ScoreFlash.Push ("MUITO BOM!", colorYellow);
			resultGuia1 = "B";
			CrowdControl.sucessSoundTrigger = true;
		} else if (pontosGuia1 < 4 && pontosGuia1 >= 3) {
			ScoreFlash.Push ("BOM!", colorOrange);
			resultGuia1 = "C";
		} else if (pontosGuia1 < 3 && pontosGuia1 >= 2) {
			ScoreFlash.Push ("REGULAR!", colorOrange);
			resultGuia1 = "D";
		} else if (pontosGuia1 < 2 && pontosGuia1 >= 1) {
			ScoreFlash.Push ("REGULAR!", colorOrange);
			resultGuia1 = "D";
		}else if (pontosGuia1 < 1) {
			ScoreFlash.Push ("RUIM!", colorRed);
			resultGuia1 = "E";
			CrowdControl.failSoundTrigger = true;
		}
	}
	
	static public void PontuacaoPaleteadaParte1() {
		
			// Fewer than 10 presses, including 0, ends the attempt and shows the press instruction
			// on the label found in Start. From 10 up, each band of three presses adds a point,
			// from 5 for 10 to 12 presses up to 10 for 25 or more; for example, 20 presses give 8
			// points and grade B.
			if (spaceQtd1 <= 0) {
				CrowdControl.failSoundTrigger = true;
				isGameOver = true;
				frase.text = fraseGameOver2;

			} else if (spaceQtd1 >= 1 && spaceQtd1 <= 3) {
				CrowdControl.failSoundTrigger = true;
				isGameOver = true;
				frase.text = fraseGameOver2;
			
			} else if (spaceQtd1 >= 4 && spaceQtd1 <= 6) {
				CrowdControl.failSoundTrigger = true;
				isGameOver = true;
				frase.text = fraseGameOver2;
			
			} else if (spaceQtd1 >= 7 && spaceQtd1 <= 9) {
				CrowdControl.failSoundTrigger = true;
				isGameOver = true;
				frase.text = fraseGameOver2;
				
			} else if (spaceQtd1 >= 10 && spaceQtd1 <= 12) {
				pontosPaleteada1 = 5;
				ScoreFlash.Push ("REGULAR!", colorOrange);
				resultPaleteada1 = "D";
			} else if (spaceQtd1 >= 13 && spaceQtd1 <= 15) {
				pontosPaleteada1 = 6;
				ScoreFlash.Push ("REGULAR!", colorOrange);
				resultPaleteada1 = "C";
			} else if (spaceQtd1 >= 16 && spaceQtd1 <= 18)
			{
				pontosPaleteada1 = 7;
				ScoreFlash.Push ("REGULAR!", colorOrange);
				resultPaleteada1 = "C";
				CrowdControl.sucessSoundTrigger = true;
			} else if (spaceQtd1 >= 19 && spaceQtd1 <= 21) {
				pontosPaleteada1 = 8;
				ScoreFlash.Push ("BOM!", colorYellow);
				resultPaleteada1 = "B";
				CrowdControl.sucessSoundTrigger = true;
			} else if (spaceQtd1 >= 22 && spaceQtd1 <= 24) {
				pontosPaleteada1 = 9;
				ScoreFlash.Push ("MUITO BOM!", colorYellow);
				resultPaleteada1 = "B";
				CrowdControl.sucessSoundTrigger = true;
			} else if (spaceQtd1 >= 25) {
				pontosPaleteada1 = 10;
				ScoreFlash.Push ("PERFEITO!", colorGreen);
				resultPaleteada1 = "A";
				CrowdControl.sucessSoundTrigger = true;
			}
		}

	static public void PontuacaoGuiaParte4() {
		if (pontosGuia4 >= 5) {
			ScoreFlash.Push ("PERFEITO!", colorGreen);
			resultGuia4 = "A";
			CrowdControl.sucessSoundTrigger = true;
		} else if (pontosGuia4 < 5 && pontosGuia4 >= 4) {
			ScoreFlash.Push ("MUITO BOM!", colorYellow);
			resultGuia4 = "B";
			CrowdControl.sucessSoundTrigger = true;
		} else if (pontosGuia4 < 4 && pontosGuia4 >= 3) {
			ScoreFlash.Push ("BOM!", colorOrange);
			resultGuia4 = "C";
		} else if (pontosGuia4 < 3 && pontosGuia4 >= 2) {
			ScoreFlash.Push ("REGULAR!", colorOrange);
			resultGuia4 = "D";
		} else if (pontosGuia4 < 2 && pontosGuia4 >= 1) {
			ScoreFlash.Push ("REGULAR!", colorOrange);
			resultGuia4 = "D";
		}else if (pontosGuia4 < 1) {
			ScoreFlash.Push ("RUIM!", colorRed);
			resultGuia4 = "E";
			CrowdControl.failSoundTrigger = true;
		}
	}
	
	static public void PontuacaoGuiaParte3() {
		
		if (pontosGuia3 >= 5) {
			ScoreFlash.Push ("PERFEITO!", colorGreen);
			resultGuia3 = "A";
			CrowdControl.sucessSoundTrigger = true;
		} else if (pontosGuia3 < 5 && pontosGuia3 >= 4) {
			ScoreFlash.Push ("MUITO BOM!", colorYellow);
			resultGuia3 = "B";
			CrowdControl.sucessSoundTrigger = true;
		} else if (pontosGuia3 < 4 && pontosGuia3 >= 3) {
			ScoreFlash.Push ("BOM!", colorOrange);
			resultGuia3 = "C";
		} else if (pontosGuia3 < 3 && pontosGuia3 >= 2) {
			ScoreFlash.Push ("REGULAR!", colorOrange);
			resultGuia3 = "D";
		} else if (pontosGuia3 < 2 && pontosGuia3 >= 1) {
			ScoreFlash.Push ("REGULAR!", colorOrange);
			resultGuia3 = "D";
		}else if (pontosGuia3 < 1) {
			ScoreFlash.Push ("RUIM!", colorRed);
			resultGuia3 = "E";
			CrowdControl.failSoundTrigger = true;
		}	
	}
				
	
	static public void PontuacaoPaleteadaParte2() {
		
			// Same bands and points as PontuacaoPaleteadaParte1, applied to the phase-10 count,
			// and each failing count is also logged.
			if (spaceQtd2 <= 0) {
				Debug.Log ("Espaços insuficientes: " + spaceQtd2);
				CrowdControl.failSoundTrigger = true;
				isGameOver = true;
				frase.text = fraseGameOver2;
				
			} else if (spaceQtd2 >= 1 && spaceQtd2 <= 3) {
				Debug.Log ("Espaços insuficientes: " + spaceQtd2);
				CrowdControl.failSoundTrigger = true;
				isGameOver = true;
				frase.text = fraseGameOver2;
			
			} else if (spaceQtd2 >= 4 && spaceQtd2 <= 6) {
				Debug.Log ("Espaços insuficientes: " + spaceQtd2);
				CrowdControl.failSoundTrigger = true;
				isGameOver = true;
				frase.text = fraseGameOver2;
			
			} else if (spaceQtd2 >= 7 && spaceQtd2 <= 9) {
				Debug.Log ("Espaços insuficientes: " + spaceQtd2);
				CrowdControl.failSoundTrigger = true;
				isGameOver = true;
				frase.text = fraseGameOver2;
				
			} else if (spaceQtd2 >= 10 && spaceQtd2 <= 12) {
				pontosPaleteada2 = 5;
				ScoreFlash.Push ("REGULAR!", colorOrange);
				resultPaleteada2 = "D";
			} else if (spaceQtd2 >= 13 && spaceQtd2 <= 15) {
				pontosPaleteada2 = 6;
				ScoreFlash.Push ("REGULAR!", colorOrange);
				resultPaleteada2 = "C";
			} else if (spaceQtd2 >= 16 && spaceQtd2 <= 18) {
				pontosPaleteada2 = 7;
				ScoreFlash.Push ("REGULAR!", colorOrange);
				resultPaleteada2 = "C";
				CrowdControl.sucessSoundTrigger = true;
			} else if (spaceQtd2 >= 19 && spaceQtd2 <= 21) {
				pontosPaleteada2 = 8;
				ScoreFlash.Push ("BOM!", colorYellow);
				resultPaleteada2 = "B";
				CrowdControl.sucessSoundTrigger = true;
			} else if (spaceQtd2 >= 22 && spaceQtd2 <= 24) {
				pontosPaleteada2 = 9;
				ScoreFlash.Push ("MUITO BOM!", colorYellow);
				resultPaleteada2 = "B";
				CrowdControl.sucessSoundTrigger = true;
			} else if (spaceQtd2 >= 25) {
				pontosPaleteada2 = 10;
				ScoreFlash.Push ("PERFEITO!", colorGreen);
				resultPaleteada2 = "A";
				CrowdControl.sucessSoundTrigger = true;
			}
		}
	
	static public void PontuacaoGuiaParte2() {
		if (pontosGuia2 >= 5) {
			ScoreFlash.Push ("PERFEITO!", colorGreen);
			resultGuia2 = "A";
			CrowdControl.sucessSoundTrigger = true;
		} else if (pontosGuia2 < 5 && pontosGuia2 >= 4) {
			ScoreFlash.Push ("MUITO BOM!", colorYellow);
			resultGuia2 = "B";
			CrowdControl.sucessSoundTrigger = true;
		} else if (pontosGuia2 < 4 && pontosGuia2 >= 3) {
			ScoreFlash.Push ("BOM!", colorOrange);
			resultGuia2 = "C";
		} else if (pontosGuia2 < 3 && pontosGuia2 >= 2) {
			ScoreFlash.Push ("REGULAR!", colorOrange);
			resultGuia2 = "D";
		} else if (pontosGuia2 < 2 && pontosGuia2 >= 1) {
			ScoreFlash.Push ("REGULAR!", colorOrange);
			resultGuia2 = "D";
		}else if (pontosGuia2 < 1) {
			ScoreFlash.Push ("RUIM!", colorRed);
			resultGuia2 = "E";
			CrowdControl.failSoundTrigger = true;
		}
	}

		
	//Retomada F19
	static public void pontosRetomada1 () {
		// Exactly 3 takes the C branch, because that branch is checked before D. Unlike the guide
		// grades, this sets only the letter, with no flash or sound.
		if (ptsQTE1 >= 5) {
			resultQte1 = "A";
		} else if (ptsQTE1 < 5 && ptsQTE1 >= 4) {
			resultQte1 = "B";
		} else if (ptsQTE1 < 4 && ptsQTE1 >= 3) {
			resultQte1 = "C";
		} else if (ptsQTE1 <= 3 && ptsQTE1 >= 2) {
			resultQte1 = "D";
		} else if (ptsQTE1 < 2 && ptsQTE1 >= 1) {
			resultQte1= "E";
	
		} else if (ptsQTE1 < 1) {
			resultQte1 = "F";

		}
	}
	
	static public void pontosRetomada2 () {
		if (ptsQTE2 >= 5) {
			resultQte2 = "A";
		} else if (ptsQTE2 < 5 && ptsQTE2 >= 4) {
			resultQte2 = "B";
		} else if (ptsQTE2 < 4 && ptsQTE2 >= 3) {
			resultQte2 = "C";
		} else if (ptsQTE2 <= 3 && ptsQTE2 >= 2) {
			resultQte2 = "D";
		} else if (ptsQTE2 < 2 && ptsQTE2 >= 1) {
			resultQte2= "E";
	
		} else if (ptsQTE2 < 1) {
			resultQte2 = "F";

		}
	}
	
	static public void pontosRetomadaGeral () {
		// LateUpdate calls this before computing totalScore and then adds the sum doubled.
		totalQte = ptsQTE1 + ptsQTE2;
	}

	
	public void JuriNotes() {
		
		// Random.Range with int bounds excludes the upper bound, so this picks 1, 2 or 3, deciding
		// which judge gets the high, middle or low note.
		var randomJuri = Random.Range(1,4);
		
		// Scores from 1 to 39 are split as a quarter plus or minus 0.25 and snapped to quarters,
		// e.g. 20 gives 5.25, 5 and 4.75 in some order; other scores get an even, unsnapped split.
		if(totalScore <= 39 && totalScore >= 1){	
			
			switch (randomJuri) {
			
				case 1:
				juri1 = (totalScore/4) + 0.25f;				
				juri2 = (totalScore/4);
				juri3 = (totalScore/4) - 0.25f;
				break;

				case 2:
				juri1 = (totalScore/4) - 0.25f;
				//Juiz 2 fez a maior nota
				juri2 = (totalScore/4) + 0.25f;
				juri3 = (totalScore/4);
				break;
			
				case 3:
				juri1 = (totalScore/4);				
				juri2 = (totalScore/4) - 0.25f;;
				juri3 = (totalScore/4) + 0.25f;;
				break;
			}
			
			juri1 = RoundJuri (juri1);
			juri2 = RoundJuri (juri2);
			juri3 = RoundJuri (juri3);
			
		}else{
			juri1 = (totalScore/4);
			juri2 = (totalScore/4);
			juri3 = (totalScore/4);

		}
		
		juri1 = Mathf.Floor(juri1*100)/100;
		juri2 = Mathf.Floor(juri2*100)/100;
		juri3 = Mathf.Floor(juri3*100)/100;

		newTotalScore = juri1 + juri2 + juri3;
		

		// Three quarters of the score times 2/3 halves it when rounding changes nothing: 20 gives
		// notes summing 15, then 10.
		newTotalScore *= 2;
		newTotalScore /= 3;

		newTotalScore = Mathf.Floor(newTotalScore*100)/100;
		
		// Stores the event score and recomputes the overall average the same way Start does.
		Global.pontosPaleteada = newTotalScore;
		Global.pontosTotal = (Global.pontosDalrevan + Global.pontosMangueira + Global.pontosPaleteada)/3;
		Global.pontosTotal = Mathf.Floor(Global.pontosTotal*1000)/1000;
	}
	
	/// <summary>
	/// Returns the per-attempt statics to their start values, with every grade letter set to E, and
	/// also resets the QTE timer, crowd sound flags, time scale and horse inputs. Static fields
	/// keep their values across scene loads, so each new attempt must pass through here.
	/// </summary>
	static public void ResetVars () {
		
		RenderSettings.skybox = paleteadaSkybox;
		isPaleteadaStart = false;

		fase = 0;
		distance = 0;
		distanceZ = 0;
		distanceX = 0;
		horseX = 0;

		pontosGuia1 = 0;
		pontosGuia2 = 0;
		pontosGuia3 = 0;
		pontosGuia4 = 0;

		pontosPaleteada1 = 0;
		pontosPaleteada2 = 0;

		totalPtsGuia = 0;
		totalPtsPaleteada = 0;

		totalScore = 0;

		newTotalScore = 0;

		isPtsGuia1Allowed = false;

		isPaleteada1Allowed = false;
		isPaleteada2Allowed = false;

		spaceQtd1 = 0;
		spaceQtd2 = 0;

		isPaleteadaEnd = false;
		showScore = false;

		isGameOver = false;

		juri1 = 0;
		juri2 = 0;
		juri3 = 0;

		parcialScore = 0;
		newParcialScore = 0;

		isGameOver = false;

		ptsQTE1 = 0;
		ptsQTE2 = 0;
		totalQte = 0;

		isKeyAllowed = false;
		showScore = false;
		showScoreParcial = false;

		midOnce = false;
		
		resultGuia1 = "E";
		resultGuia2 = "E";
		resultGuia3 = "E";
		resultGuia4 = "E";
		resultPaleteada1 = "E";
		resultPaleteada2 = "E";
		resultQte1 = "E";
		resultQte2 = "E";
		
		Global.isPlayerAllowed = false;
		Global.inGame = true;
		
		QTEtimer.imagens = 28;
		QTEtimer.timer = 0;
		QTEtimer.count = 0;
		QTEtimer.timeStarted = false;
		QTEtimer.countOnce = false;
		QTEtimer.randomKey = 0;
		
		CrowdControl.sucessSoundTrigger = false;
		CrowdControl.failSoundTrigger = false;
		
		Timer.callOnce = false;
		
		Time.timeScale = 1;
		
		totalTime = 0;
		timerReset = false;
		HorseBehaviorPaleteada.ResetInputs();
	}
	
	public float RoundJuri (float number) {
	
		// Snaps to quarters by the fractional part: below 0.13 rounds down, 0.87 or more rounds up
		// to the next whole, and the bands between give .25, .5 and .75; for example, 4.3 returns
		// 4.25 and 4.9 returns 5.
		float floorNumber = Mathf.Floor(number);
		// Floor keeps this fraction in [0,1) for finite input, negatives included: -0.2 has floor
		// -1 and fraction 0.8, returning -0.25.
		float newNumber = number - floorNumber;
		
		Debug.Log ("floorNumber: " + floorNumber);
		Debug.Log ("newNumber: " + newNumber);
		
		float retorno = 0;
		
		if (newNumber >= 0 && newNumber < 0.13f) {
			Debug.Log ("return: " + floorNumber + 0);
			retorno = floorNumber + 0;
		} else if (newNumber >= 0.13f && newNumber < 0.37f) {
			Debug.Log ("return: " + floorNumber + 0.25f);
			retorno = floorNumber + 0.25f;
		} else if (newNumber >= 0.37f && newNumber < 0.62f) {
			Debug.Log ("return: " + floorNumber + 0.5f);
			retorno = floorNumber + 0.5f;
		} else if (newNumber >= 0.62f && newNumber < 0.87f) {
			Debug.Log ("return: " + floorNumber + 0.75f);
			retorno = floorNumber + 0.75f;
		} else if (newNumber >= 0.87f && newNumber < 1) {
			Debug.Log ("return: " + floorNumber + 1);
			retorno = floorNumber + 1;
		}
		
		return retorno;
	}
	
	/// <summary>
	/// Only ResetVars clears showScoreParcial after this sets it.
	/// </summary>
	public IEnumerator CallParcialNotes () {
		yield return new WaitForSeconds(2);
		showScoreParcial = true;
		
	}
}
