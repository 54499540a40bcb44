using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Player;
using UnityEngine;
using Xunit;

// The ranking screen against the ranking server stand-in (started here on a free port, from the
// rankings.tsv copied beside the tests): the top ten of each event, friends, the ten around my
// position, what signed out and a stopped server leave, the way back; and RankingBD's rules.
public class RankingTests : IDisposable
{
	readonly RankingServer.Server server;
	readonly StringWriter requests = new StringWriter();

	public RankingTests()
	{
		server = new RankingServer.Server(Path.Combine(AppContext.BaseDirectory, "rankings.tsv"), FreePort());
		server.Log = TextWriter.Synchronized(requests);
		server.Start();
	}

	public void Dispose()
	{
		server.Stop();
		Environment.SetEnvironmentVariable("FACEBOOK_UID", null);
		Environment.SetEnvironmentVariable("FACEBOOK_FRIENDS", null);
	}

	static int FreePort()
	{
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	/// <summary>A fresh start on the ranking screen, its first list (the top ten) in.</summary>
	Host Ranking(string playerID = null)
	{
		Host host = Game.Start();
		Global.accessURL = server.Url;
		if (playerID != null)
			Global.playerID = playerID;
		host.Load("MenuRanking");
		host.Wait(0.1f);
		return host;
	}

	static string Text(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }
	static string Row(int i) { return (Text("nomePos" + i) + " " + Text("pontosPos" + i) + " " + Text("placePos" + i)).Trim(); }
	static string[] Rows() { return Enumerable.Range(1, 10).Select(Row).ToArray(); }
	static string Places() { return string.Join(" ", Enumerable.Range(1, 10).Select(i => Text("placePos" + i))).Trim(); }
	static string Range(int first, int count) { return string.Join(" ", Enumerable.Range(first, count)); }

	[Fact]
	public void ProvaBtnCyclesTheFourEventsEachShowingItsTopTen()
	{
		Host host = Ranking();
		string[][] shown =
		{
			new[] { "Competição", "1005 19.333 1", "1008 11.062 10" },
			new[] { "Mangueira", "1002 19.5 1", "1017 10 10" },
			new[] { "Dalrevan-Sarmento", "1005 19.16 1", "1023 11.16 10" },
			new[] { "Prova de Campo", "1003 19 1", "1013 10.5 10" },
			new[] { "Competição", "1005 19.333 1", "1008 11.062 10" },
		};
		foreach (string[] s in shown)
		{
			Assert.Equal(s[0], Text("01 Nome Prova"));
			Assert.Equal(s[1], Row(1));
			Assert.Equal(s[2], Row(10));
			Assert.Equal(Range(1, 10), Places());
			host.Click("ProvaBtn");
			host.Wait(0.1f);
		}
	}

	// The real path once: the title's YES signs in (the sign-in stand-in reads the environment),
	// then the menu's ranking button, then Amigos.
	[Fact]
	public void AmigosAfterSigningInOnTheTitleShowsTheFriendsWithTheirPlaces()
	{
		Environment.SetEnvironmentVariable("FACEBOOK_UID", "1003");
		Environment.SetEnvironmentVariable("FACEBOOK_FRIENDS", "1001,1002,1004");
		Host host = Game.Start();
		Global.accessURL = server.Url;
		host.Load("Title");
		host.Wait(0.1f);
		host.Click("YES");
		host.Wait(0.1f);
		Assert.Equal("1003", Global.playerID);
		host.Tap(500, 400);
		host.Wait(0.5f);
		host.Click("02 - ranking");
		host.Wait(0.5f);
		Assert.Equal("1005 19.333 1", Row(1));
		host.Click("Amigos");
		host.Wait(0.1f);
		Assert.Equal(new[] { "1002 18.46 2", "1001 17.125 3", "1004 15.5 5" }.Concat(Enumerable.Repeat("", 7)), Rows());
	}

	[Fact]
	public void GeralShowsTheTenAroundMyPositionAndFollowsTheEvent()
	{
		Host host = Ranking("1003");
		host.Click("Geral");
		host.Wait(0.1f);
		// Position 9 of 12: the last ten of the first fifteen, i.e. places 3 to 12.
		Assert.Equal(Range(3, 10), Places());
		Assert.Equal("1003 12.5 9", Row(7));
		host.Click("ProvaBtn");
		host.Wait(0.1f);
		Assert.Equal("Mangueira", Text("01 Nome Prova"));
		Assert.Equal(Range(3, 10), Places());
		Assert.Equal("1003 11.75 9", Row(7));
		Assert.Contains("getMyPosition.php facebook_uid=1003&contest_id=2 -> 9", requests.ToString());
	}

	[Fact]
	public void AmigosAndGeralDoNothingWhenSignedOut()
	{
		Host host = Ranking();
		host.Click("Amigos");
		host.Wait(0.1f);
		host.Click("Geral");
		host.Wait(0.1f);
		Assert.Equal("1005 19.333 1", Row(1));
		Assert.Equal(Range(1, 10), Places());
		Assert.DoesNotContain("getRankingByList", requests.ToString());
		Assert.DoesNotContain("getMyPosition", requests.ToString());
		// Input was not locked by them: the event can still be changed.
		host.Click("ProvaBtn");
		host.Wait(0.1f);
		Assert.Equal("Mangueira", Text("01 Nome Prova"));
		Assert.Equal("1002 19.5 1", Row(1));
	}

	[Fact]
	public void WithTheServerStoppedTheErrorIsLoggedAndTheLabelsStayEmpty()
	{
		server.Stop();
		Host host = Ranking();
		host.Wait(0.2f);
		Assert.Contains(host.Lines, l => l.StartsWith("log: WWW Error: "));
		Assert.All(Rows(), r => Assert.Equal("", r));
		Assert.Equal("Competição", Text("01 Nome Prova"));
	}

	[Fact]
	public void VoltarGoesBackToTheMenuThroughEmpty()
	{
		Host host = Ranking();
		int from = host.Lines.Count;
		host.Click("01 - voltar");
		host.Wait(0.1f);
		List<string> scenes = host.Lines.Skip(from).Where(l => l.StartsWith("scene: ")).ToList();
		Assert.Equal(new[] { "scene: Empty", "scene: Menu" }, scenes);
		Assert.Null(GameObject.Find("RankingBD"));
		Assert.Equal("Menu", Global.sceneControl);
	}

	// Up to ten rows fill from the front; from eleven the last ten are shown.
	[Theory]
	[InlineData(3, 1)]
	[InlineData(10, 1)]
	[InlineData(11, 2)]
	[InlineData(31, 22)]
	public void PopulaRankingWithIDShowsTheFirstRowsUpToTenAndTheLastTenFromEleven(int total, int first)
	{
		Ranking();
		RankingBD bd = GameObject.Find("RankingBD").GetComponent<RankingBD>();
		bd.resultFacebook_uid = new UnityScript.Lang.Array();
		bd.resultScore = new UnityScript.Lang.Array();
		bd.resultPosition = new UnityScript.Lang.Array();
		for (int p = 1; p <= total; p++)
		{
			bd.resultFacebook_uid.Push("u" + p);
			bd.resultScore.Push((100 - p).ToString());
			bd.resultPosition.Push(p.ToString());
		}
		bd.total = total;
		bd.populaRankingWithID();
		Assert.Equal(Range(first, Math.Min(total, 10)), Places());
		Assert.Equal("u" + first + " " + (100 - first) + " " + first, Row(1));
	}

	// Positions 0 (unknown) to 3 ask for ten rows, from 4 up the position plus six.
	[Theory]
	[InlineData("0000", 0, 10)]
	[InlineData("1005", 1, 10)]
	[InlineData("1001", 3, 10)]
	[InlineData("1011", 4, 10)]
	[InlineData("1004", 5, 11)]
	[InlineData("1003", 9, 15)]
	public void ShowMyPositionAsksForSixRowsPastThePositionAndAtLeastTen(string uid, int position, int size)
	{
		Host host = Ranking();
		GameObject.Find("RankingBD").GetComponent<RankingBD>().GetMyPosition(uid, 1);
		host.Wait(0.1f);
		Assert.Contains("log: " + position, host.Lines);
		Assert.Equal(size, GameObject.Find("RankingBD").GetComponent<RankingBD>().playersPosTempInt);
		Assert.Contains("getNRankings.php contest_id=1&n_firsts=" + size + " ->", requests.ToString());
	}

	/// <summary>Answers the next request (any page) with body, once.</summary>
	static string Canned(string body)
	{
		string url = "http://localhost:" + FreePort() + "/";
		HttpListener l = new HttpListener();
		l.Prefixes.Add(url);
		l.Start();
		Task.Run(() =>
		{
			HttpListenerContext c = l.GetContext();
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			c.Response.OutputStream.Write(bytes, 0, bytes.Length);
			c.Response.Close();
			l.Close();
		});
		return url;
	}

	// Rows are split on '*' and the part after the last one is dropped (a quoted reply's closing
	// quote; a lone row with no '*'); the first key may carry the opening quote.
	[Theory]
	[InlineData("\"facebook_uid:7|contest_id:1|score:5|position:1*facebook_uid:8|contest_id:1|score:4|position:2*\"", "7 5 1|8 4 2")]
	[InlineData("facebook_uid:7|contest_id:1|score:5|position:1*facebook_uid:8|contest_id:1|score:4|position:2", "7 5 1")]
	[InlineData("facebook_uid:7|contest_id:1|score:5|position:1", "")]
	public void TheTopTenReplyIsSplitIntoRowsDroppingWhatFollowsTheLastStar(string reply, string rows)
	{
		Host host = Ranking();
		Global.accessURL = Canned(reply);
		GameObject.Find("RankingBD").GetComponent<RankingBD>().GetTop10(1, 10);
		host.Wait(0.1f);
		string[] expected = rows.Split('|');
		Assert.Equal(expected.Concat(Enumerable.Repeat("", 10 - expected.Length)), Rows());
	}
}
