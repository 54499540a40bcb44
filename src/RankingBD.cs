/*
 * Fetches leaderboard data over HTTP with Unity's WWW and shows up to ten rows of it in thirty
 * UILabel slots. Update watches the static isUpdateRequired flag and, depending on the static mode
 * and event flags, calls one of the Get methods. Each of these posts a form to a script under
 * Global.accessURL and starts a coroutine that waits for the reply. The reply text is parsed into
 * the four shared result arrays and total, and a popula method copies them into the labels and
 * sets IsInputAllowed. In the ranking_geral mode two requests run in sequence: the player's
 * position is fetched first, and that number sets the size of the list request. Start must run
 * before any of this, since it binds the labels that every reset and fill writes to.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The static flags below are shared by all instances and read in Update, while the label fields
/// and result arrays belong to each instance.
/// </summary>
[Serializable]
public class RankingBD : MonoBehaviour
{
	public string[] tempRanking;
	public string[] pontos;

	/// <summary>
	/// Read and cleared by Update. Setting it true sends one request on the next frame, for
	/// whichever mode and event flags are set at that moment.
	/// </summary>
	[NonSerialized]
	public static bool isUpdateRequired;
	/// <summary>
	/// Mode flag: when true, Update fetches the player's position first, and the list request then
	/// comes from ShowMyPosition.
	/// </summary>
	[NonSerialized]
	public static bool ranking_geral;
	/// <summary>
	/// Mode flag for the list limited to Global.playerFriendsFull; it is only checked when
	/// ranking_geral and ranking_top10 are both false.
	/// </summary>
	[NonSerialized]
	public static bool ranking_geral_amigos;
	/// <summary>
	/// Starts true, so a load with no other mode flag set asks for the first ten entries; Start
	/// sets it again anyway.
	/// </summary>
	[NonSerialized]
	public static bool ranking_top10 = true;
	/// <summary>
	/// This and the three event flags after it pick the contest id sent with each request. Start
	/// turns this one on and leaves the others as they are, but this one is tested first in every
	/// branch, so the others have no effect while it stays true.
	/// </summary>
	[NonSerialized]
	public static bool rankingCompeticao;
	[NonSerialized]
	public static bool rankingDalrevan;
	[NonSerialized]
	public static bool rankingMangueira;
	[NonSerialized]
	public static bool rankingPaleteada;
	/// <summary>
	/// Set true by each popula method once labels are filled. No method in this class sets it
	/// false, and an empty result returns before the assignment.
	/// </summary>
	[NonSerialized]
	public static bool IsInputAllowed;

	// Public variables
	public UILabel nomePos1;
	/// <summary>
	/// Each rank slot has three labels: the nomePos label gets the facebook_uid value, pontosPos
	/// the score and placePos the position. Start fills all thirty fields by scene object name,
	/// replacing anything assigned in the Inspector.
	/// </summary>
	public UILabel pontosPos1;
	public UILabel placePos1;

	public UILabel nomePos2;
	public UILabel pontosPos2;
	public UILabel placePos2;

	public UILabel nomePos3;
	public UILabel pontosPos3;
	public UILabel placePos3;

	public UILabel nomePos4;
	public UILabel pontosPos4;
	public UILabel placePos4;

	public UILabel nomePos5;
	public UILabel pontosPos5;
	public UILabel placePos5;

	public UILabel nomePos6;
	public UILabel pontosPos6;
	public UILabel placePos6;

	public UILabel nomePos7;
	public UILabel pontosPos7;
	public UILabel placePos7;

	public UILabel nomePos8;
	public UILabel pontosPos8;
	public UILabel placePos8;

	public UILabel nomePos9;
	public UILabel pontosPos9;
	public UILabel placePos9;

	public UILabel nomePos10;
	public UILabel pontosPos10;
	public UILabel placePos10;

	//variaveis na resposta do GetTop10 e afins, precisam ser globais pois sao usadas para popular o ranking
	public UnityScript.Lang.Array resultFacebook_uid = new UnityScript.Lang.Array();
	/// <summary>
	/// These four arrays are filled in parallel by the Show coroutines, one push per matching key,
	/// and read by index in the popula methods. Since total counts only facebook_uid values, the
	/// slots rely on the other arrays being at least as long.
	/// </summary>
	public UnityScript.Lang.Array resultContest_id = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array resultScore = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array resultPosition = new UnityScript.Lang.Array();
	/// <summary>
	/// Number of facebook_uid values in the last parsed reply; zero makes every popula method leave
	/// the labels blank and return.
	/// </summary>
	public int total;

	/// <summary>
	/// Text form of the request count computed in ShowMyPosition; only the integer is sent.
	/// </summary>
	public string playersPosTempString;
	/// <summary>
	/// Player's position from getMyPosition.php after the adjustment in ShowMyPosition; it becomes
	/// the n_firsts value of the follow-up request.
	/// </summary>
	public int playersPosTempInt;
	
	public virtual void Start()
	{
		// GameObject.Find only sees active objects and returns null when none matches. Each of the
		// thirty named label objects must therefore exist and be active when Start runs, or
		// GetComponent throws and the remaining fields stay unset.
		nomePos1 = ((UILabel)(GameObject.Find("nomePos1").GetComponent(typeof(UILabel))));
		pontosPos1 = ((UILabel)(GameObject.Find("pontosPos1").GetComponent(typeof(UILabel))));
		placePos1 = ((UILabel)(GameObject.Find("placePos1").GetComponent(typeof(UILabel))));

		nomePos2 = ((UILabel)(GameObject.Find("nomePos2").GetComponent(typeof(UILabel))));
		pontosPos2 = ((UILabel)(GameObject.Find("pontosPos2").GetComponent(typeof(UILabel))));
		placePos2 = ((UILabel)(GameObject.Find("placePos2").GetComponent(typeof(UILabel))));

		nomePos3 = ((UILabel)(GameObject.Find("nomePos3").GetComponent(typeof(UILabel))));
		pontosPos3 = ((UILabel)(GameObject.Find("pontosPos3").GetComponent(typeof(UILabel))));
		placePos3 = ((UILabel)(GameObject.Find("placePos3").GetComponent(typeof(UILabel))));

		nomePos4 = ((UILabel)(GameObject.Find("nomePos4").GetComponent(typeof(UILabel))));
		pontosPos4 = ((UILabel)(GameObject.Find("pontosPos4").GetComponent(typeof(UILabel))));
		placePos4 = ((UILabel)(GameObject.Find("placePos4").GetComponent(typeof(UILabel))));

		nomePos5 = ((UILabel)(GameObject.Find("nomePos5").GetComponent(typeof(UILabel))));
		pontosPos5 = ((UILabel)(GameObject.Find("pontosPos5").GetComponent(typeof(UILabel))));
		placePos5 = ((UILabel)(GameObject.Find("placePos5").GetComponent(typeof(UILabel))));

		nomePos6 = ((UILabel)(GameObject.Find("nomePos6").GetComponent(typeof(UILabel))));
		pontosPos6 = ((UILabel)(GameObject.Find("pontosPos6").GetComponent(typeof(UILabel))));
		placePos6 = ((UILabel)(GameObject.Find("placePos6").GetComponent(typeof(UILabel))));

		nomePos7 = ((UILabel)(GameObject.Find("nomePos7").GetComponent(typeof(UILabel))));
		pontosPos7 = ((UILabel)(GameObject.Find("pontosPos7").GetComponent(typeof(UILabel))));
		placePos7 = ((UILabel)(GameObject.Find("placePos7").GetComponent(typeof(UILabel))));

		nomePos8 = ((UILabel)(GameObject.Find("nomePos8").GetComponent(typeof(UILabel))));
		pontosPos8 = ((UILabel)(GameObject.Find("pontosPos8").GetComponent(typeof(UILabel))));
		placePos8 = ((UILabel)(GameObject.Find("placePos8").GetComponent(typeof(UILabel))));

		nomePos9 = ((UILabel)(GameObject.Find("nomePos9").GetComponent(typeof(UILabel))));
		pontosPos9 = ((UILabel)(GameObject.Find("pontosPos9").GetComponent(typeof(UILabel))));
		placePos9 = ((UILabel)(GameObject.Find("placePos9").GetComponent(typeof(UILabel))));

		nomePos10 = ((UILabel)(GameObject.Find("nomePos10").GetComponent(typeof(UILabel))));
		pontosPos10 = ((UILabel)(GameObject.Find("pontosPos10").GetComponent(typeof(UILabel))));
		placePos10 = ((UILabel)(GameObject.Find("placePos10").GetComponent(typeof(UILabel))));
		
		// Clears the labels before the first Update can send a request, so nothing stale shows
		// while the reply is pending.
		ResetLabels();

		// With these flags the first Update call sends GetTop10(1, 10).
		isUpdateRequired = true;
		ranking_top10 = true;
		ranking_geral_amigos = false;
		ranking_geral = false;
		rankingCompeticao = true;

		// ShowMyPosition reads this value, not the event flags, to pick the contest id of its
		// follow-up request, so it is set to 1 here alongside rankingCompeticao.
		MenuRanking.provaSelect = 1;
		
	}

	/// <summary>
	/// Yields until the request finishes and only logs the body or the error; it fills no result
	/// arrays.
	/// </summary>
	public virtual IEnumerator WaitForRequest(WWW www)
	{
		yield return www;

		if (www.error == null)
		{
			Debug.Log("WWW Ok!: " + www.text);
		}
		else
		{
			Debug.Log("WWW Error: " + www.error);
		}
	}

	public virtual void GetTop10(int provaId, int quantidade)
	{
		string uri = Global.accessURL + "getNRankings.php";

		WWWForm formtop10 = new WWWForm();
		// contest_id is the event number chosen in Update or ShowMyPosition, and n_firsts is the
		// count of leading entries asked for.
		formtop10.AddField("contest_id", provaId);
		formtop10.AddField("n_firsts", quantidade);
		WWW www = new WWW(uri, formtop10);
		
		//limpa as variaveis pra receber os novos valores
		resultFacebook_uid = new UnityScript.Lang.Array();
		resultContest_id = new UnityScript.Lang.Array();
		resultScore = new UnityScript.Lang.Array();
		resultPosition = new UnityScript.Lang.Array();
		total = 0;

		StartCoroutine(ShowTop10(www));
	}

	/// <summary>
	/// Sends the same form to the same script as GetTop10 and differs only in its coroutine, whose
	/// fill step can show the tail of a longer list. ShowMyPosition calls it with the adjusted
	/// count.
	/// </summary>
	public virtual void GetTop10WithID(int provaId, int quantidade)
	{
		string uri = Global.accessURL + "getNRankings.php";
		
		WWWForm formtop10 = new WWWForm();
		formtop10.AddField("contest_id", provaId);
		formtop10.AddField("n_firsts", quantidade);
		WWW www = new WWW(uri, formtop10);
		
		//limpa as variaveis pra receber os novos valores
		resultFacebook_uid = new UnityScript.Lang.Array();
		resultContest_id = new UnityScript.Lang.Array();
		resultScore = new UnityScript.Lang.Array();
		resultPosition = new UnityScript.Lang.Array();
		total = 0;
		
		StartCoroutine(ShowTop10WithID(www));
	}

	/// <summary>
	/// Posts the uids string unchanged as facebook_uids to getRankingByList.php. Its format is
	/// whatever the caller passes; Update passes Global.playerFriendsFull.
	/// </summary>
	public virtual void GetTop10Friends(int provaId, string uids)
	{
		string uri = Global.accessURL + "getRankingByList.php";
		
		WWWForm formtop10Friends = new WWWForm();
		formtop10Friends.AddField("facebook_uids", uids);
		formtop10Friends.AddField("contest_id", provaId);
		
		WWW www = new WWW(uri, formtop10Friends);
		
		//limpa as variaveis pra receber os novos valores
		resultFacebook_uid = new UnityScript.Lang.Array();
		resultContest_id = new UnityScript.Lang.Array();
		resultScore = new UnityScript.Lang.Array();
		resultPosition = new UnityScript.Lang.Array();
		total = 0;
		
		StartCoroutine(ShowTop10Friends(www));
	}

	/// <summary>
	/// Same request as GetTop10Friends, but with the arguments in the opposite order, no reset of
	/// the result arrays, and a coroutine that only logs the reply.
	/// </summary>
	public virtual void GetFriends(string FacebookUids, int provaId)
	{
		string uri = Global.accessURL + "getRankingByList.php";
		WWWForm form = new WWWForm();
		form.AddField("facebook_uids", FacebookUids);
		form.AddField("contest_id", provaId);
		
		WWW www = new WWW(uri, form);
		StartCoroutine(ShowMyFriends(www));
	}

	/// <summary>
	/// Posts one facebook_uid and contest_id to getMyPosition.php. The reply is read as a bare
	/// integer, which ShowMyPosition turns into a second request.
	/// </summary>
	public virtual void GetMyPosition(string facebookId, int provaId)
	{
		string uri = Global.accessURL + "getMyPosition.php";
		WWWForm formp = new WWWForm();
		formp.AddField ("facebook_uid", facebookId);
		formp.AddField("contest_id", provaId);
		WWW www = new WWW (uri, formp);
		StartCoroutine (ShowMyPosition (www));
	}

	/// <summary>
	/// Logs the reply body or the error; nothing is parsed or stored.
	/// </summary>
	public virtual IEnumerator ShowMyFriends ( WWW www  ){
		yield return www;
		
		if (www.error != null)
		{
			Debug.Log("WWW Error: " + www.error);
			yield break;
		}

		string received = www.text;
		
		Debug.Log(received);
	}

	public virtual IEnumerator ShowMyPosition(WWW www)
	{
		yield return www;
	
		if (www.error != null)
		{
			Debug.Log("WWW Error: " + www.error);
			yield break;
		}
		
		string received = www.text;
		Debug.Log(received);
		// The whole reply body is passed to parseInt as the position number.
		playersPosTempInt = UnityScript.Lang.UnityBuiltins.parseInt(received);
		
		// Maps the position to a request size: 0 to 3 all become 10, and 4 or more get 6 added, so
		// 7 becomes 13. A negative number passes through unchanged.
		if (playersPosTempInt == 0) playersPosTempInt += 10;
		else if (playersPosTempInt == 1) playersPosTempInt += 9;
		else if (playersPosTempInt == 2) playersPosTempInt += 8;
		else if (playersPosTempInt == 3) playersPosTempInt += 7;
		else if (playersPosTempInt >= 4) playersPosTempInt += 6;

		playersPosTempString = playersPosTempInt.ToString();
		Debug.Log (playersPosTempInt);
		
		// The contest id comes from MenuRanking.provaSelect rather than from the event flag Update
		// tested. A value outside 1 to 4 sends no follow-up, so the labels cleared by Update stay
		// blank.
		if (MenuRanking.provaSelect == 1)
		{
			GetTop10WithID(1, playersPosTempInt);
		}
		else if (MenuRanking.provaSelect == 2)
		{
			GetTop10WithID(2, playersPosTempInt);
		}
		else if (MenuRanking.provaSelect == 3)
		{
			GetTop10WithID(3, playersPosTempInt);
		}
		else if (MenuRanking.provaSelect == 4)
		{
			GetTop10WithID(4, playersPosTempInt);
		}
	}

	/// <summary>
	/// On an error the coroutine stops before parsing. The arrays stay empty from the reset in
	/// GetTop10, the labels stay blank and IsInputAllowed is untouched.
	/// </summary>
	public virtual IEnumerator ShowTop10(WWW www)
	{
		yield return www;
		
		if (www.error != null)
		{
			Debug.Log("WWW Error: " + www.error);
			yield break;
		}
		
		string received = www.text;
		
		Debug.Log(received);
		//separa por containers
		string[] splitContainers = received.Split("*"[0]);                                               
		UnityScript.Lang.Array containers = new UnityScript.Lang.Array();
		// Keeps every piece that differs from the last piece of the split. In
		// 'facebook_uid:5|score:40|position:1*facebook_uid:8|score:30|position:2*' the split gives
		// two records plus a trailing empty string, and only the two records go on. A reply not
		// ending in '*' loses its final record, and any identical record, this way.
		foreach(string container in splitContainers) if (container != splitContainers[splitContainers.Length-1]) containers.push(container);
		foreach (string container in containers) {
			// Each record is split on '|' and each field on ':'. Every field must contain a ':',
			// since separa[1] is read without a length check. A value that itself contains ':'
			// keeps only the part before its second ':'.
			string[] infos = container.Split("|"[0]);
			string key = null; 
			string value = null;
			//separa por keys
			foreach(string info in infos){
				string[] separa = info.Split(":"[0]);
				key = separa[0];
				value = separa[1];
				// The quoted form of the key matches a record that begins with a double quote.
				// Other keys are ignored, so one record can add to some arrays and not to others.
				if (key == "facebook_uid" || key == "\"facebook_uid")
					resultFacebook_uid.Push(value);
				else if (key == "contest_id")
					resultContest_id.Push(value);
				else if (key == "score")
					resultScore.Push(value);
				else if (key == "position")
					resultPosition.Push(value);
			}
		}
		// total follows the facebook_uid count only; the fill step reads the score and position
		// arrays at the same indexes.
		total = resultFacebook_uid.length;
		populaRanking();
	}
	
	
	/// <summary>
	/// Parses the reply exactly as ShowTop10 does; only the fill step it calls differs.
	/// </summary>
	public virtual IEnumerator ShowTop10WithID(WWW www)
	{
		yield return www;
		
		if (www.error != null)
		{
			Debug.Log("WWW Error: " + www.error);
			yield break;
		}
		
		string received = www.text;
		
		Debug.Log(received);
		//separa por containers
		string[] splitContainers = received.Split("*"[0]);                                               
		UnityScript.Lang.Array containers = new UnityScript.Lang.Array();
		foreach(string container in splitContainers) if (container != splitContainers[splitContainers.Length-1]) containers.push(container);
		foreach (string container in containers) {
			string[] infos = container.Split("|"[0]);
			string key = null; 
			string value = null;
			//separa por keys
			foreach(string info in infos){
				string[] separa = info.Split(":"[0]);
				key = separa[0];
				value = separa[1];
				if (key == "facebook_uid" || key == "\"facebook_uid")
					resultFacebook_uid.Push(value);
				else if (key == "contest_id")
					resultContest_id.Push(value);
				else if (key == "score")
					resultScore.Push(value);
				else if (key == "position")
					resultPosition.Push(value);
			}
		}

		total = resultFacebook_uid.length;
		Debug.Log ("total: " + total);
		populaRankingWithID();
	}

	/// <summary>
	/// Same parsing as ShowTop10, applied to the reply from getRankingByList.php.
	/// </summary>
	public virtual IEnumerator ShowTop10Friends(WWW www)
	{
		yield return www;
		
		if (www.error != null)
		{
			Debug.Log("WWW Error: " + www.error);
			yield break;
		}
		
		string received = www.text;
		
		Debug.Log("received: " + received);
		//separa por containers
		string[] splitContainers = received.Split("*"[0]);                                               
		UnityScript.Lang.Array containers = new UnityScript.Lang.Array();
		foreach(string container in splitContainers) if (container != splitContainers[splitContainers.Length-1]) containers.push(container);
		foreach (string container in containers) {
			string[] infos = container.Split("|"[0]);
			string key = null; 
			string value = null;
			//separa por keys
			foreach(string info in infos){
				string[] separa = info.Split(":"[0]);
				key = separa[0];
				value = separa[1];
				if (key == "facebook_uid" || key == "\"facebook_uid")
					resultFacebook_uid.Push(value);
				else if (key == "contest_id")
					resultContest_id.Push(value);
				else if (key == "score")
					resultScore.Push(value);
				else if (key == "position")
					resultPosition.Push(value);
			}
		}

		total = resultFacebook_uid.length;
		Debug.Log ("total: " + total);
		populaRankingFriends();
	}
	

	/// <summary>
	/// Blanks every slot's three labels. Each popula method calls it first, so slots past total
	/// stay empty instead of showing a previous list. Start must have bound the label fields before
	/// it runs.
	/// </summary>
	public virtual void ResetLabels()
	{
		nomePos1.text = string.Empty;
		pontosPos1.text = string.Empty;
		placePos1.text = string.Empty;
		
		nomePos2.text = string.Empty;
		pontosPos2.text = string.Empty;
		placePos1.text = string.Empty;
		placePos2.text = string.Empty;
		
		nomePos3.text = string.Empty;
		pontosPos3.text = string.Empty;
		placePos3.text = string.Empty;
		
		nomePos4.text = string.Empty;
		pontosPos4.text = string.Empty;
		placePos4.text = string.Empty;
		
		nomePos5.text = string.Empty;
		pontosPos5.text = string.Empty;
		placePos5.text = string.Empty;
		
		nomePos6.text = string.Empty;
		pontosPos6.text = string.Empty;
		placePos6.text = string.Empty;
		
		nomePos7.text = string.Empty;
		pontosPos7.text = string.Empty;
		placePos7.text = string.Empty;
		
		nomePos8.text = string.Empty;
		pontosPos8.text = string.Empty;
		placePos8.text = string.Empty;
		
		nomePos9.text = string.Empty;
		pontosPos9.text = string.Empty;
		placePos9.text = string.Empty;
		
		nomePos10.text = string.Empty;
		pontosPos10.text = string.Empty;
		placePos10.text = string.Empty;
	}

	/// <summary>
	/// Copies entries in reply order into slots 1 to 10. With total 4, slots 1 to 4 get entries 0
	/// to 3 and slots 5 to 10 stay blank. Entries past the tenth are not shown.
	/// </summary>
	public virtual void populaRanking()
	{			
		ResetLabels ();
		// An empty result returns here, leaving all labels blank and IsInputAllowed unchanged.
		if (total <= 0) 		return;
		//verifica qtde de itens pra colocar na lista
		if (total >= 1)
		{
			// Appending an empty string turns the array element into the label's text.
			nomePos1.text = resultFacebook_uid[0]+"";
			pontosPos1.text = resultScore[0]+"";
			placePos1.text = resultPosition[0]+"";
		}
		if (total >= 2)
		{
			nomePos2.text = resultFacebook_uid[1]+"";
			pontosPos2.text = resultScore[1]+"";
			placePos2.text = resultPosition[1]+"";
		}
		if (total >= 3)
		{
			nomePos3.text = resultFacebook_uid[2]+"";
			pontosPos3.text = resultScore[2]+"";
			placePos3.text = resultPosition[2]+"";
		}
		if (total >= 4)
		{
			nomePos4.text = resultFacebook_uid[3]+"";
			pontosPos4.text = resultScore[3]+"";
			placePos4.text = resultPosition[3]+"";
		}
		if (total >= 5)
		{
			nomePos5.text = resultFacebook_uid[4]+"";
			pontosPos5.text = resultScore[4]+"";
			placePos5.text = resultPosition[4]+"";
		}
		if (total >= 6)
		{
			nomePos6.text = resultFacebook_uid[5]+"";
			pontosPos6.text = resultScore[5]+"";
			placePos6.text = resultPosition[5]+"";
		}
		if (total >= 7)
		{
			nomePos7.text = resultFacebook_uid[6]+"";
			pontosPos7.text = resultScore[6]+"";
			placePos7.text = resultPosition[6]+"";
		}
		if (total >= 8)
		{
			nomePos8.text = resultFacebook_uid[7]+"";
			pontosPos8.text = resultScore[7]+"";
			placePos8.text = resultPosition[7]+"";
		}
		if (total >= 9)
		{
			nomePos9.text = resultFacebook_uid[8]+"";
			pontosPos9.text = resultScore[8]+"";
			placePos9.text = resultPosition[8]+"";
		}
		if (total >= 10)
		{
			nomePos10.text = resultFacebook_uid[9]+"";
			pontosPos10.text = resultScore[9]+"";
			placePos10.text = resultPosition[9]+"";
		}
		// Reached only after a non-empty fill.
		IsInputAllowed = true;
	}

	public virtual void populaRankingWithID()
	{			
		ResetLabels ();
		if (total <= 0) 		return;
		//verifica qtde de itens pra colocar na lista
		if (total < 11) {
			// Up to ten rows fill from the start, exactly as in populaRanking.
			if (total >= 1) {
				nomePos1.text = resultFacebook_uid [0] + "";
				pontosPos1.text = resultScore [0] + "";
				placePos1.text = resultPosition [0] + "";
			}
			if (total >= 2) {
				nomePos2.text = resultFacebook_uid [1] + "";
				pontosPos2.text = resultScore [1] + "";
				placePos2.text = resultPosition [1] + "";
			}
			if (total >= 3) {
				nomePos3.text = resultFacebook_uid [2] + "";
				pontosPos3.text = resultScore [2] + "";
				placePos3.text = resultPosition [2] + "";
			}
			if (total >= 4) {
				nomePos4.text = resultFacebook_uid [3] + "";
				pontosPos4.text = resultScore [3] + "";
				placePos4.text = resultPosition [3] + "";
			}
			if (total >= 5) {
				nomePos5.text = resultFacebook_uid [4] + "";
				pontosPos5.text = resultScore [4] + "";
				placePos5.text = resultPosition [4] + "";
			}
			if (total >= 6) {
				nomePos6.text = resultFacebook_uid [5] + "";
				pontosPos6.text = resultScore [5] + "";
				placePos6.text = resultPosition [5] + "";
			}
			if (total >= 7) {
				nomePos7.text = resultFacebook_uid [6] + "";
				pontosPos7.text = resultScore [6] + "";
				placePos7.text = resultPosition [6] + "";
			}
			if (total >= 8) {
				nomePos8.text = resultFacebook_uid [7] + "";
				pontosPos8.text = resultScore [7] + "";
				placePos8.text = resultPosition [7] + "";
			}
			if (total >= 9) {
				nomePos9.text = resultFacebook_uid [8] + "";
				pontosPos9.text = resultScore [8] + "";
				placePos9.text = resultPosition [8] + "";
			}
			if (total >= 10) {
				nomePos10.text = resultFacebook_uid [9] + "";
				pontosPos10.text = resultScore [9] + "";
				placePos10.text = resultPosition [9] + "";
			}
		} else {
			// With more than ten rows the last ten are shown in order, and slot 1 gets index
			// total-10. A player at position 7 gets a request for 13 rows; if 13 come back, slots
			// 1 to 10 show indexes 3 to 12.
			nomePos1.text = resultFacebook_uid [total - 10] + "";
			pontosPos1.text = resultScore [total - 10] + "";
			placePos1.text = resultPosition [total - 10] + "";
			nomePos2.text = resultFacebook_uid [total - 9] + "";
			pontosPos2.text = resultScore [total - 9] + "";
			placePos2.text = resultPosition [total - 9] + "";
			nomePos3.text = resultFacebook_uid [total - 8] + "";
			pontosPos3.text = resultScore [total - 8] + "";
			placePos3.text = resultPosition [total - 8] + "";
			nomePos4.text = resultFacebook_uid [total - 7] + "";
			pontosPos4.text = resultScore [total - 7] + "";
			placePos4.text = resultPosition [total - 7] + "";
			nomePos5.text = resultFacebook_uid [total - 6] + "";
			pontosPos5.text = resultScore [total - 6] + "";
			placePos5.text = resultPosition [total - 6] + "";
			nomePos6.text = resultFacebook_uid [total - 5] + "";
			pontosPos6.text = resultScore [total - 5] + "";
			placePos6.text = resultPosition [total - 5] + "";
			nomePos7.text = resultFacebook_uid [total - 4] + "";
			pontosPos7.text = resultScore [total - 4] + "";
			placePos7.text = resultPosition [total - 4] + "";
			nomePos8.text = resultFacebook_uid [total - 3] + "";
			pontosPos8.text = resultScore [total - 3] + "";
			placePos8.text = resultPosition [total - 3] + "";
			nomePos9.text = resultFacebook_uid [total - 2] + "";
			pontosPos9.text = resultScore [total - 2] + "";
			placePos9.text = resultPosition [total - 2] + "";
			nomePos10.text = resultFacebook_uid [total - 1] + "";
			pontosPos10.text = resultScore [total - 1] + "";
			placePos10.text = resultPosition [total - 1] + "";
		}
		// Set after either branch, once at least one row was written.
		IsInputAllowed = true;
	}

	/// <summary>
	/// Same slot filling as populaRanking for the friends list reply: first ten entries only, the
	/// rest not shown.
	/// </summary>
	public virtual void populaRankingFriends()
	{			
		ResetLabels ();
		if (total <= 0) 		return;
		//verifica qtde de itens pra colocar na lista
		if (total >= 1)
		{
			nomePos1.text = resultFacebook_uid[0]+"";
			pontosPos1.text = resultScore[0]+"";
			placePos1.text = resultPosition[0]+"";
		}
		if (total >= 2)
		{
			nomePos2.text = resultFacebook_uid[1]+"";
			pontosPos2.text = resultScore[1]+"";
			placePos2.text = resultPosition[1]+"";
		}
		if (total >= 3)
		{
			nomePos3.text = resultFacebook_uid[2]+"";
			pontosPos3.text = resultScore[2]+"";
			placePos3.text = resultPosition[2]+"";
		}
		if (total >= 4)
		{
			nomePos4.text = resultFacebook_uid[3]+"";
			pontosPos4.text = resultScore[3]+"";
			placePos4.text = resultPosition[3]+"";
		}
		if (total >= 5)
		{
			nomePos5.text = resultFacebook_uid[4]+"";
			pontosPos5.text = resultScore[4]+"";
			placePos5.text = resultPosition[4]+"";
		}
		if (total >= 6)
		{
			nomePos6.text = resultFacebook_uid[5]+"";
			pontosPos6.text = resultScore[5]+"";
			placePos6.text = resultPosition[5]+"";
		}
		if (total >= 7)
		{
			nomePos7.text = resultFacebook_uid[6]+"";
			pontosPos7.text = resultScore[6]+"";
			placePos7.text = resultPosition[6]+"";
		}
		if (total >= 8)
		{
			nomePos8.text = resultFacebook_uid[7]+"";
			pontosPos8.text = resultScore[7]+"";
			placePos8.text = resultPosition[7]+"";
		}
		if (total >= 9)
		{
			nomePos9.text = resultFacebook_uid[8]+"";
			pontosPos9.text = resultScore[8]+"";
			placePos9.text = resultPosition[8]+"";
		}
		if (total >= 10)
		{
			nomePos10.text = resultFacebook_uid[9]+"";
			pontosPos10.text = resultScore[9]+"";
			placePos10.text = resultPosition[9]+"";
		}
		IsInputAllowed = true;
	}

	/// <summary>
	/// Sends at most one request per time isUpdateRequired is set. ranking_geral wins over
	/// ranking_top10, which wins over ranking_geral_amigos. Among the events, the first flag set in
	/// each branch's order wins. The contest ids are Competicao 1, Mangueira 2, Dalrevan 3 and
	/// Paleteada 4.
	/// </summary>
	public virtual void Update()
	{
		//executa alguma funcao, popular o ranking, etc
		//isupdaterequired eh alterado pelo botao que nos leva pra area de ranking
		if (isUpdateRequired)
		{
			// Each event branch clears the labels before sending, so the old list disappears while
			// the reply is pending. If no event flag is set in the chosen mode, nothing is cleared
			// or sent.
			if (ranking_geral)
			{
				if (rankingCompeticao)
				{
					ResetLabels ();
					// The list request only follows once getMyPosition.php replies, through
					// ShowMyPosition and GetTop10WithID.
					GetMyPosition(Global.playerID, 1);
				}
				else if (rankingMangueira)
				{
					ResetLabels ();
					GetMyPosition(Global.playerID, 2);
				}
				else if (rankingDalrevan)
				{
					ResetLabels ();
					GetMyPosition(Global.playerID, 3);
				}
				else if (rankingPaleteada)
				{
					ResetLabels ();
					GetMyPosition(Global.playerID, 4);
				}
			}
			else if (ranking_top10)
			{
				if (rankingCompeticao)
				{
					ResetLabels ();
					// Always asks for ten rows, matching the ten slots.
					GetTop10(1, 10);
				}
				else if (rankingDalrevan)
				{
					ResetLabels ();
					GetTop10(3, 10);
				}
				else if (rankingMangueira)
				{
					ResetLabels ();
					GetTop10(2, 10);
				}
				else if (rankingPaleteada)
				{
					ResetLabels ();
					GetTop10(4, 10);
				}
			}
			else if (ranking_geral_amigos)
			{
				if (rankingCompeticao)
				{
					ResetLabels ();
					// The whole Global.playerFriendsFull value is sent as one form field; only
					// this event branch logs it.
					GetTop10Friends(1, Global.playerFriendsFull);
					Debug.Log("Global.playerFriendsFull: "+Global.playerFriendsFull);
					
				}
				else if (rankingDalrevan)
				{
					ResetLabels ();
					GetTop10Friends(3, Global.playerFriendsFull);
				}
				else if (rankingMangueira)
				{
					ResetLabels ();
					GetTop10Friends(2, Global.playerFriendsFull);
				}
				else if (rankingPaleteada)
				{
					ResetLabels ();
					GetTop10Friends(4, Global.playerFriendsFull);
				}
			}
			// Cleared even when no request was sent, so changing a mode or event flag alone does
			// nothing until isUpdateRequired is set again.
			isUpdateRequired = false;
		}
	}

	/// <summary>
	/// Has no body, and no method in this class calls it.
	/// </summary>
	public virtual void Main()
	{
	}
}
