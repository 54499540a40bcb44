/*
 * Spawns a copy of the assigned video transform each time PlayVideo is called; Start and Main just
 * return.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class VideoManager : MonoBehaviour
{
	public Transform video;

	public VideoManager()
	{
	}

	public virtual void  Start()
	{
		return;
	}

	public virtual void  PlayVideo()
	{
		UnityEngine.Object.Instantiate(this.video);
		return;
	}

	public virtual void  Main()
	{
		return;
	}
}
