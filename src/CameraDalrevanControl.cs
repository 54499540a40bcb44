/*
 * Runs scripted camera sequences by toggling between an animation camera and a follow camera while
 * path objects are told to play. Start plays the entrance and then gives control to the player.
 * Later, the static callAnim sets one of three flags. Update polls these flags and launches the
 * matching braking or ending coroutine, and each coroutine clears its flag before its first wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CameraDalrevanControl : MonoBehaviour {
	
	public Camera cameraAnim;
	public Camera cameraFollow;
	[SerializeField]
	public GameObject pathEntrada;
	[SerializeField]
	public GameObject pathFinal;
	[SerializeField]
	public GameObject pathFreada1;
	[SerializeField]
	public GameObject pathFreada3;
	[SerializeField]
	public GameObject pathGiro1;
	[SerializeField]
	public GameObject pathGiro2;
	
	public int count=0;
	
	[System.NonSerialized]
	public static bool animFreio1=false;
	[System.NonSerialized]
	public static bool animFreio2=false;
	[System.NonSerialized]
	public static bool animEnd=false;
	
	private GameObject usePath;
	public GameObject narrador;
	
	// Use this for initialization
	public virtual void Start () {
		cameraAnim.enabled=true;
		cameraFollow.enabled=false;
		StartCoroutine(EntradaCAM());
	}
	
	public virtual void OnGUI(){
		
		// Counts OnGUI calls, which can happen several times per frame, while the scene is not
		// Dalrevan.
		if(Global.sceneControl!="Dalrevan")
			count++;
	}
	
	
	// Update is called once per frame
	public virtual void Update () {
		
		if(animFreio1)
			StartCoroutine(Freio1Anim());
		if(animFreio2)
			StartCoroutine(Freio2Anim());
		if(animEnd)
			StartCoroutine(EndAnim());
		
	}
	
	
	public virtual void SwitchCameras (){
		// This toggles rather than sets, so the braking coroutines expect the follow camera to be
		// active when they begin.
		if(cameraFollow.enabled==true){
			cameraFollow.enabled=false;
			cameraAnim.enabled=true;
		}
		else{
			cameraFollow.enabled=true;
			cameraAnim.enabled=false;
		}
	}
	
	public virtual IEnumerator EntradaCAM (){
		usePath=pathEntrada;
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(8.8f); SwitchCameras();
		Global.isPlayerAllowed=true;
		// The integer overload excludes its upper bound, so the narrator receives 4 or 5.
		narrador.SendMessage("Inicio", Random.Range(4,6));
	}
	
	
	public static void callAnim(int number){
		Global.isPlayerAllowed=false;
		
		if(number==1)
			animFreio1=true;
		if(number==2)
			animFreio2=true;
		if(number==3)
			animEnd=true;
		
		Debug.Log("Anim: "+number);
		
	}
	
	public virtual IEnumerator Freio1Anim (){
		// StartCoroutine runs up to the first yield at once, so clearing the flag here stops
		// Update from starting a second copy on the next frame.
		animFreio1=false;
		
		SwitchCameras();
		usePath=pathFreada1;
		usePath.SendMessage("Play");
		// AcompanhaZ.newPositionIsAllowed stays true for 0.1 seconds, starting just as the turn
		// path plays.
		yield return new WaitForSeconds(1); AcompanhaZ.newPositionIsAllowed=true;
		usePath=pathGiro1;
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(0.1f); AcompanhaZ.newPositionIsAllowed=false;
		yield return new WaitForSeconds(6.9f);
		yield return new WaitForSeconds(2);
		
		SwitchCameras();
	}
	
	public virtual IEnumerator Freio2Anim (){
		animFreio2=false;
		
		SwitchCameras();
		usePath=pathFreada3;
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(1); AcompanhaZ.newPositionIsAllowed=true;
		usePath=pathGiro2;
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(0.1f); AcompanhaZ.newPositionIsAllowed=false;
		yield return new WaitForSeconds(6.9f);
		yield return new WaitForSeconds(2);
		
		SwitchCameras();
	}
	
	public virtual IEnumerator EndAnim (){
		animEnd=false;
		
		yield return new WaitForSeconds(1.5f);
		SwitchCameras();
		usePath=pathFinal;
		usePath.SendMessage("Play");
		yield return new WaitForSeconds(10);
	}
	
}
