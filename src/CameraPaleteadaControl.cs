/*
 * Drives cutscene camera moves for the Paleteada sequence. Other code requests a move by number
 * through callAnim, which only raises a static flag; Update polls the flags each frame and starts
 * the matching coroutine. Each coroutine sends "Play" (sometimes after "Seek") to one of the
 * assigned objects, waits fixed times, and may update Paleteada's phase or other flags. Start
 * begins with the animation camera enabled and runs the entry sequence. SwitchCameras toggles
 * between the two cameras, so which camera ends up active depends on how many switches ran before.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CameraPaleteadaControl : MonoBehaviour {
	public GameObject	narrador;
	public Camera cameraAnim;
	public Camera cameraFollow;
	[SerializeField]
	public GameObject pathEntrada;
	[SerializeField]
	public GameObject pathEntrada2;
	[SerializeField]
	public GameObject pathFinalEtapa1;
	[SerializeField]
	public GameObject pathFinalEtapa2;
	[SerializeField]
	public GameObject pathSlow;
	[SerializeField]
	public GameObject pathSlow2;
	[SerializeField]
	public GameObject pathPorrada;
	[SerializeField]
	public GameObject pathPorrada2;
	[SerializeField]
	public GameObject pathPosPaleteada;
	[SerializeField]
	public GameObject pathPosPaleteada2;
	[SerializeField]
	public GameObject pathPosPaleteada3;
	[SerializeField]
	public GameObject pathPosPaleteada4;
	[SerializeField]
	public GameObject pathPosPaleteada5;
	[SerializeField]
	public GameObject pathNota;
	/// <summary>
	/// These static flags are set by callAnim, polled by Update, and cleared as the first step of
	/// the coroutine they start.
	/// </summary>
	public static bool animEntrada = false;
	public static bool animEntrada2 = false;
	public static bool animFinalEtapa1 = false;
	public static bool animFinalEtapa2 = false;
	public static bool animSlow = false;	
	public static bool animSlow2 = false;	
	public static bool camQte1 = false;	
	public static bool camQte2 = false;	
	public static bool camQte3 = false;	
	public static bool camQte4 = false;	
	public static bool camQte5 = false;	
	/// <summary>
	/// Holds the object most recently sent messages; each coroutine reassigns it before use.
	/// </summary>
	private GameObject usePath;
	void  Start (){
		cameraAnim.enabled = true;
		cameraFollow.enabled = false;
		StartCoroutine(EntradaCAM());
	}
	/// <summary>
	/// Each coroutine clears its own flag before its first yield, so a request starts exactly one
	/// coroutine instance. Requests that arrive after game over stay set and never run.
	/// </summary>
	void Update () {
		if(!Paleteada.isGameOver){
			if(animEntrada)StartCoroutine(EntradaCAM());
			if(animEntrada2)StartCoroutine(AnimEntrada2());
			if(animFinalEtapa1)StartCoroutine(FinalEtapa1Anim());
			if(animSlow)StartCoroutine(SlowAnim());
			if(animSlow2)StartCoroutine(Slow2Anim());
			if(animFinalEtapa2)StartCoroutine(FinalEtapa2Anim());
			if(camQte1)StartCoroutine(CamQTE1());
			if(camQte2)StartCoroutine(CamQTE2());
			if(camQte3)StartCoroutine(CamQTE3());
			if(camQte4)StartCoroutine(CamQTE4());
			if(camQte5)StartCoroutine(CamQTE5());
		}
	}

	/// <summary>
	/// This is a toggle, not a selection: if the follow camera is on, control goes to the animation
	/// camera, otherwise to the follow camera. For example, Start enables the animation camera, so
	/// the switch at the end of EntradaCAM enables the follow camera.
	/// </summary>
	void  SwitchCameras (){
		bool enabled = true;
		if(cameraFollow.enabled == enabled){
			cameraFollow.enabled = false;
			cameraAnim.enabled = true;
		}else{
			cameraFollow.enabled = true;
			cameraAnim.enabled = false;
		}
	}

	/// <summary>
	/// Timeline: the first object plays, then the second plays at 5 s. At 7 s the Paleteada start
	/// flag and phase 1 are set. At 10 s the cameras switch.
	/// </summary>
	IEnumerator EntradaCAM(){
		animEntrada = false;
		usePath = pathEntrada;
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(5);
		usePath = pathEntrada2;
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(2);
		Paleteada.isPaleteadaStart = true;
		Paleteada.fase = 1;
		yield return new WaitForSeconds(3);
		SwitchCameras();
	}

	/// <summary>
	/// The number selects the flag. For example, callAnim(7) sets camQte1, and the next Update
	/// starts CamQTE1. Numbers outside 1 to 11 change nothing, and every request is dropped while
	/// the game is over.
	/// </summary>
	public static void callAnim(int number){
		if(!Paleteada.isGameOver){
			if(number == 1)animEntrada = true;
			if(number == 2)animFinalEtapa1 = true;
			if(number == 3)animSlow = true;
			if(number == 4)animFinalEtapa2 = true;
			if(number == 5)animEntrada2 = true;
			if(number == 6)animSlow2 = true;
			if(number == 7)camQte1 = true;
			if(number == 8)camQte2 = true;
			if(number == 9)camQte3 = true;
			if(number == 10)camQte4 = true;
			if(number == 11)camQte5 = true;
		}
	}

	IEnumerator FinalEtapa1Anim(){
		animFinalEtapa1 = false;
		SwitchCameras();
		usePath = pathFinalEtapa1;
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(4);
		Paleteada.fase = 7;
	}

	IEnumerator SlowAnim(){
		animSlow = false;
		SwitchCameras();
		usePath = pathSlow;
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(2);
	}

	IEnumerator Slow2Anim(){
		animSlow2 = false;
		SwitchCameras();
		usePath = pathSlow2;
		// Seeking to 0 before Play makes a repeated request restart from the beginning.
		usePath.SendMessage("Seek",0f);
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(2);
	}

	IEnumerator FinalEtapa2Anim(){
		animFinalEtapa2 = false;
		SwitchCameras();
		usePath = pathNota;
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(2);
		Jurados.anim = true;
		// Random.Range with int arguments excludes the upper bound, so the narrator gets a value
		// from 1 to 4.
		narrador.SendMessage("FimProva",Random.Range(1,5));
		yield return new WaitForSeconds(4);
		Paleteada.isPaleteadaEnd = true;
		Paleteada.fase = 14;
		SwitchCameras();
	}
	IEnumerator AnimEntrada2(){
		animEntrada2 = false;
		usePath = pathEntrada2;
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(2);
		Paleteada.fase = 8;
		Paleteada.showScoreParcial = false;
		yield return new WaitForSeconds(3);
		SwitchCameras();
	}

	/// <summary>
	/// Key input is allowed only during the 1.9 s this object plays. CamQTE2 to CamQTE4 repeat this
	/// with their own objects, and only CamQTE5 also switches cameras afterwards.
	/// </summary>
	IEnumerator CamQTE1(){
		Paleteada.isKeyAllowed = true;
		camQte1 = false;
		usePath = pathPosPaleteada;
		usePath.SendMessage("Seek",0f);
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(1.9f);
		Paleteada.isKeyAllowed = false;
	}
	IEnumerator CamQTE2(){
		Paleteada.isKeyAllowed = true;
		camQte2 = false;
		usePath = pathPosPaleteada2;
		usePath.SendMessage("Seek",0f);
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(1.9f);
		Paleteada.isKeyAllowed = false;
	}
	IEnumerator CamQTE3(){
		Paleteada.isKeyAllowed = true;
		camQte3 = false;
		usePath = pathPosPaleteada3;
		usePath.SendMessage("Seek",0f);
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(1.9f);
		Paleteada.isKeyAllowed = false;
	}
	IEnumerator CamQTE4(){
		Paleteada.isKeyAllowed = true;
		camQte4 = false;
		usePath = pathPosPaleteada4;
		usePath.SendMessage("Seek",0f);
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(1.9f);
		Paleteada.isKeyAllowed = false;
	}
	IEnumerator CamQTE5(){
		Paleteada.isKeyAllowed = true;
		camQte5 = false;
		usePath = pathPosPaleteada5;
		usePath.SendMessage("Seek",0f);
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(1.9f);
		Paleteada.isKeyAllowed = false;
		SwitchCameras();
	}
}
