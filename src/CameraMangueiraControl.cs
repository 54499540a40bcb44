/*
 * Switches between an animated path camera and a follow camera to play scripted camera paths.
 * Start plays the entrance path, then hands over to the follow camera. Later, other scripts call
 * callAnim, which raises a static flag that Update turns into a coroutine. Each coroutine sends
 * Play to its path object and toggles the cameras with SwitchCameras around its waits.
 */
using UnityEngine;
using System.Collections;

public class CameraMangueiraControl : MonoBehaviour {
	public Camera cameraAnim;
	public Camera cameraFollow;
	[SerializeField]
	public GameObject pathEntrada;
	[SerializeField]
	public GameObject pathFinal;
	[SerializeField]
	public GameObject pathMetade;
	[SerializeField]
	public GameObject pathPechada;
	/// <summary>
	/// Each flag is cleared as the first step of its coroutine, so one request starts one sequence.
	/// </summary>
	[System.NonSerialized]
	public static bool animStart;
	[System.NonSerialized]
	public static bool animPechada;
	[System.NonSerialized]
	public static bool animMid;
	[System.NonSerialized]
	public static bool animEnd;
	private GameObject usePath;
	
	public virtual void Start() {
		cameraAnim.enabled = true;
		cameraFollow.enabled = false;
		StartCoroutine(EntradaCAM());
	}
	
	public virtual void Update() {
		if(CameraMangueiraControl.animMid == true) {
			StartCoroutine(MidAnim());
		}
		if(CameraMangueiraControl.animPechada == true) {
			StartCoroutine(PechadaAnim());
		}
		if(CameraMangueiraControl.animEnd == true) {
			StartCoroutine(EndAnim());
		}
	}
	
	public virtual void SwitchCameras() {
		const bool CAIXA = true;
		if(cameraFollow.enabled == CAIXA) {
			cameraFollow.enabled = false;
			cameraAnim.enabled = true;
		}
		else {
			cameraFollow.enabled = true;
			cameraAnim.enabled = false;
		}
	}
	
	public virtual IEnumerator EntradaCAM() {
		usePath = pathEntrada;
		usePath.SendMessage("Play");
		// The entrance path is given 7.5 s before control passes to the player.
		yield return new WaitForSeconds(7.5f);
		Mangueira.isAnimFinished = true;
		SwitchCameras();
		Global.isPlayerAllowed = true;
	}
	
	/// <summary>
	/// 1 starts the mid path, 2 the pechada path and 3 the final one; other numbers do nothing.
	/// </summary>
	public static void  callAnim( int  number ) {
		if(number == 1) {
			animMid = true;
		}
		if(number == 2) {
			animPechada = true;
		}
		if(number == 3) {
			animEnd = true;
		}
	}
	
	public virtual IEnumerator MidAnim() {
		animMid = false;
		SwitchCameras();
		yield return new WaitForSeconds(1.5f);
		usePath = pathMetade;
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(9f);
		SwitchCameras();
	}
	
	public virtual IEnumerator PechadaAnim() {
		animPechada = false;
		yield return new WaitForSeconds(1.5f);
		SwitchCameras();
		usePath = pathPechada;
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(8f);
		SwitchCameras();
	}
	
	public virtual IEnumerator EndAnim() {
		// This sequence never switches back, so the path camera stays on when Jurados.anim is
		// raised.
		animEnd = false;
		yield return new WaitForSeconds(1f);
		SwitchCameras();
		usePath = pathFinal;
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(6f);
		Jurados.anim = true;
	}
}
