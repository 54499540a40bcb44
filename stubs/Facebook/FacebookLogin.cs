// Plain stand-in for the Facebook sign-in (an outside service that can't be had here). When the
// player answers yes on Title's pop-up (Global.userFbInput "yes") it signs in with the settings
// FACEBOOK_UID and FACEBOOK_FRIENDS (comma-separated uids) from the environment; the Options
// screen's Disconnect (Global.disconnectFromFB) signs out. It lives across scenes.
using System;
using UnityEngine;

[System.Serializable]
public class FacebookLogin : MonoBehaviour
{
	void Awake()
	{
		DontDestroyOnLoad(this);
	}

	void Update()
	{
		if (Global.userFbInput == "yes" && Global.playerID == "-1")
		{
			string uid = Environment.GetEnvironmentVariable("FACEBOOK_UID");
			if (string.IsNullOrEmpty(uid))
			{
				Debug.Log("Facebook: sem FACEBOOK_UID, nao conectado");
				Global.userFbInput = "no";
				return;
			}
			Global.playerID = uid;
			Global.playerFriendsFull = Environment.GetEnvironmentVariable("FACEBOOK_FRIENDS") ?? "";
			Debug.Log("Facebook: conectado como " + uid);
		}
		if (Global.disconnectFromFB)
		{
			Global.disconnectFromFB = false;
			Global.userFbInput = "no";
			Global.playerID = "-1";
			Global.playerFriendsFull = "";
			Debug.Log("Facebook: desconectado");
		}
	}
}
