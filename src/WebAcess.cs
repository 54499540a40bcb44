/*
 * Requests the configured URL once when the component starts, then logs the finished response
 * object.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class WebAcess : MonoBehaviour
{
	public string url;

	public WebAcess()
	{
		this.url = "http://www.gameserver.example/login.php";
	}

	public virtual IEnumerator Start()
	{
		UnityEngine.WWW www = new UnityEngine.WWW(this.url);
		// Suspends the coroutine until the download finishes, so the log sees a completed request.
		yield return www;
		UnityEngine.Debug.Log(Boo.Lang.Runtime.RuntimeServices.op_Addition("www: ", www));
	}

	public virtual void  Update()
	{
		return;
	}

	public virtual void  Main()
	{
		return;
	}
}
