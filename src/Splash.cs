/*
 * Marks the global scene as the splash, then adds up frame time and destroys its own game object
 * once the 5.1 second video duration passes.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class Splash : MonoBehaviour
{
	public float tempoAtual;
	private float tempoVideo;

	public Splash()
	{
		this.tempoVideo = 5.1f;
	}

	public virtual void  Start()
	{
		Global.sceneControl = "Splash";
		this.tempoAtual = 0;
		return;
	}

	public virtual void  PlayVideo()
	{
		return;
	}

	public virtual void  Update()
	{
		this.tempoAtual += Time.deltaTime;
		// Uses not-less-than, so reaching exactly 5.1 seconds also destroys it.
		if (!(this.tempoAtual < this.tempoVideo))
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
		return;
	}

	public virtual void  Main()
	{
		return;
	}
}
