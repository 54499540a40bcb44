/*
 * Runs a three-step countdown when Paleteada.fase is 1 or 8. Update starts changeTime once,
 * guarded by callOnce. The coroutine shows the timer, lowers numberTime once a second, then moves
 * the phase to 2 or 9, allows the player and resets its own state. OnGUI reads numberTime each
 * frame to choose the image.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using Boo.Lang;
using UnityScript.Lang;
using Object = System.Object;

[Serializable]
public class Timer : MonoBehaviour {
	public float numberTime = 3;
	public bool isTimerVisible = false;
	[NonSerialized]
	public static bool callOnce= false;
	public Texture img1 = null;
	public Texture img2 = null;
	public Texture img3 = null;
	float myTextureWidth = 385;
	float myTextureHeight = 419;

	public virtual void Update() 
	{		
		if(Paleteada.fase==1)
		if(callOnce==false)
		{
			callOnce=true;
			StartCoroutine("changeTime", null);
		}
		
		if(Paleteada.fase==8)
		if(callOnce==false)
		{
			callOnce=true;
			StartCoroutine("changeTime", null);
		}
	}
	
	public virtual void OnGUI() 
	{
		if(isTimerVisible == true)
		{
			if(numberTime==3)
			GUI.DrawTexture(new Rect((Screen.width-myTextureWidth)*0.5f, (Screen.height-myTextureHeight)*0.5f, myTextureWidth, myTextureHeight), img3);
			else if(numberTime==2)
			GUI.DrawTexture(new Rect((Screen.width-myTextureWidth)*0.5f, (Screen.height-myTextureHeight)*0.5f, myTextureWidth, myTextureHeight), img2);
			if(numberTime==1)
			GUI.DrawTexture(new Rect((Screen.width-myTextureWidth)*0.5f, (Screen.height-myTextureHeight)*0.5f, myTextureWidth, myTextureHeight), img1);
		}
	}
	
	public virtual IEnumerator changeTime()
	{
		isTimerVisible = true;
		yield return new WaitForSeconds(1);
		numberTime = numberTime-1;
		yield return new WaitForSeconds(1);
		numberTime = numberTime-1;
		yield return new WaitForSeconds(1);
		numberTime = numberTime-1;
		if(!(numberTime>0))
		{
			if(Paleteada.fase==1)
				Paleteada.fase = 2;
			if(Paleteada.fase==8)
				Paleteada.fase = 9;
			
			Global.isPlayerAllowed = true;
			isTimerVisible = false;
			numberTime = 3;
			callOnce=false;
		}
	}
	public void Main() 
	{	
	}
}
