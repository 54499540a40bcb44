/*
 * Hidden trigger that ends the game if the object named HorsePaleteada leaves it during
 * Paleteada.fase 2, 5, 9 or 12 and stays out for a second. Leaving starts doingWrong, which sets
 * WaypointsMove.move and waits. If isGameOverAllowed is still true and the phase is still one of
 * these, it shows the game-over text and sets Paleteada.isGameOver.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using Boo.Lang;
using UnityScript.Lang;
using Object = System.Object;

[Serializable]
public class gameOverDistance : MonoBehaviour {
	[NonSerialized]
	public static bool isGameOverAllowed= false;
	public UILabel frase = null;
	public virtual void Awake() 
	{
		renderer.enabled= false;
		// The label is looked up once by name, so an object named DescritivoGameOver must exist
		// when Awake runs.
		frase = (UILabel)GameObject.Find("DescritivoGameOver").GetComponent(typeof(UILabel));
	}
	
	public virtual void OnTriggerEnter(Collider other) 
	{
		if(other.gameObject.name == "HorsePaleteada" && isGameOverAllowed == true)
		{
			isGameOverAllowed = false;
			WaypointsMove.move = false;
			Debug.Log("SALVO DO GAME OVER");
		}
	}
	
	public virtual void OnTriggerExit(Collider other) 
	{
		// Leaving in a moving phase arms game over, restarting the one-second wait. Re-entering
		// within a second clears isGameOverAllowed and move, which cancels it.
		if(other.gameObject.name == "HorsePaleteada")
			if(Paleteada.fase==2||Paleteada.fase==5||Paleteada.fase==9||Paleteada.fase==12)
		{
			isGameOverAllowed = true;
			StopCoroutine("doingWrong");
			StartCoroutine("doingWrong", null);
		}
		else
		{
			// Leaving in any other phase clears isGameOverAllowed and stops the movement.
			isGameOverAllowed = false;
			WaypointsMove.move = false;
		}
	}
	
	public virtual IEnumerator doingWrong()
	{
		FrasesPaleteada.recebeFrase(6);
		WaypointsMove.move = true;
		Debug.Log("Espera 1 sec");
		yield return new WaitForSeconds(1);
		if(Paleteada.fase==2||Paleteada.fase==5||Paleteada.fase==9||Paleteada.fase==12)
		if(isGameOverAllowed == true)
		{
			FrasesPaleteada.recebeFrase(0);
			frase.text = Paleteada.fraseGameOver1;
			Debug.Log("GAME OVER");
			Paleteada.isGameOver = true;
		}
	}
	
	public void Main() {
	}
}
