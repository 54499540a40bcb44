/*
 * Drives the competition through a test host: a full run from the menu through Loading_Competicao,
 * three events each ended by a button, the ResultsDisplay standings after each and the Premio
 * podium, plus focused checks of the bots' point draws, the reset of a fresh competition and the
 * ranking of each stage. Game state is read from static fields of Global, many by reflection with
 * names built from a bot number and a stage, and the screen is read through UILabel text found by
 * object name. Each test starts its own host, and several fix UnityEngine.Random.seed so the draws
 * repeat.
 */
using System;
using System.Linq;
using System.Reflection;
using Player;
using UnityEngine;
using Xunit;

// The competition: Loading_Competicao draws seven bots, each event ends on ResultsDisplay's
// standings, and the last standings give Premio its podium.
public class CompetitionTests
{
	/// <summary>
	/// Row labels are addressed by name and row number, so "Nome3" is the third row's name.
	/// </summary>
	static string Text(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }
	/// <summary>
	/// Casts to float, so it serves only float fields; the bots' names are read with their own
	/// reflection call.
	/// </summary>
	static float G(string field) { return (float)typeof(Global).GetField(field).GetValue(null); }
	static void SetG(string field, object value) { typeof(Global).GetField(field).SetValue(null, value); }

	/// <summary>The standings as shown, and as the player and bots' points of that stage rank them.</summary>
	static void AssertStandings(string stage, float player, string playerShown)
	{
		// Expected rows: the player as "Você" plus bots 1 to 7, each read from
		// "bot{k}pontos{stage}", such as bot3pontosGeral. OrderByDescending is stable, so on a tie
		// the player stays ahead of the bots and a lower bot stays ahead of a higher one.
		var rows = new[] { Tuple.Create("Você", player) }.Concat(Enumerable.Range(1, 7).Select(k =>
			Tuple.Create((string)typeof(Global).GetField("bot" + k + "nome").GetValue(null), G("bot" + k + "pontos" + stage))))
			.OrderByDescending(r => r.Item2).ToArray();
		// Points are formatted to three decimals with the invariant culture, so 18.5 must appear
		// as "18.500" whatever the machine's locale.
		Assert.Equal(rows.Select(r => r.Item1 + " " + r.Item2.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture)),
			Enumerable.Range(1, 8).Select(i => Text("Nome" + i) + " " + Text("Pontos" + i)));
		// The literal text pins the stored value itself: 18.5 / 3 = 6.1666 formats as "6.167", but
		// the expected "6.166" is cut rather than rounded.
		Assert.Contains("Você " + playerShown, Enumerable.Range(1, 8).Select(i => Text("Nome" + i) + " " + Text("Pontos" + i)));
	}

	// The whole competition from the menu; each event is ended by its temporary buttons, with the
	// Mangueira score (18.5) set as its scoring would, so the player climbs and falls in the standings.
	[Fact]
	public void ACompetitionRunsTheThreeEventsWithStandingsAfterEachAndEndsOnThePodium()
	{
		Host host = Game.Start("Menu");
		UnityEngine.Random.seed = 3;
		host.Wait(0.2f);
		host.Click("01 - jogar");
		host.Wait(0.5f);
		host.Click("01 - competicao");
		host.Wait(3f);
		Assert.Equal("Loading_Competicao", Global.sceneControl);
		Assert.True(Global.isPlayingCompeticao);
		string[] events = { "Mangueira", "Dalrevan", "Paleteada" }, ends = { "TempButtonGameOver", "01 - TempButtonWin", "TempButtonGameOver" };
		// The shown values are 18.5, then 18.5 / 2 = 9.25, then 18.5 / 3 cut to 6.166. podium is
		// rewritten on each pass, so after the loop it holds the last standings.
		string[] stages = { "Mangueira", "Intermediario", "Geral" }, shown = { "18.500", "9.250", "6.166" }, podium = null;
		// A tap on the competition loading screen moves on to the first event's loading scene.
		host.Tap(500, 400);
		host.Wait(0.5f);
		for (int e = 0; e < 3; e++)
		{
			Assert.Equal("Loading_" + events[e], Global.sceneControl);
			host.Tap(500, 400);
			host.Wait(1f);
			Assert.Equal(events[e], Global.sceneControl);
			if (e == 0)
				Global.pontosMangueira = 18.5f;
			host.Click(ends[e]);
			host.Wait(0.5f);
			Assert.Equal("ResultsDisplay", Global.sceneControl);
			Assert.Equal(e + 1, Global.provaNumber);
			// The player's stage points: Mangueira alone after the first event, the intermediate
			// mean after the second, the total after the third.
			AssertStandings(stages[e], new[] { Global.pontosMangueira, Global.pontosIntermediario, Global.pontosTotal }[e], shown[e]);
			podium = Enumerable.Range(1, 3).Select(i => Text("Nome" + i) + "/" + Text("Animal" + i)).ToArray();
			host.Click("03 - continuar");
			host.Wait(0.5f);
		}
		Assert.Equal("Premio", Global.sceneControl);
		// Premio must show the same three name/animal pairs as the last standings, with riders in
		// the Ginete labels.
		Assert.Equal(podium, Enumerable.Range(1, 3).Select(i => Text("Ginete" + i) + "/" + Text("Animal" + i)));
		host.Tap(500, 400);
		host.Wait(0.5f);
		Assert.Equal("Menu", Global.sceneControl);
		Assert.False(Global.isPlayingCompeticao);
		// Leaving Premio clears the competition flag and the count of events played.
		Assert.Equal(0, Global.provaNumber);
	}

	[Fact]
	public void MenuOnTheStandingsLeavesTheCompetition()
	{
		Host host = Game.Start("Loading_Competicao");
		host.Frame();
		// One event counted as played; the menu button on the standings must reset the count to 0.
		Global.provaNumber = 1;
		host.Load("ResultsDisplay");
		host.Wait(0.1f);
		host.Click("02 - menu");
		host.Wait(0.5f);
		Assert.Equal("Menu", Global.sceneControl);
		Assert.False(Global.isPlayingCompeticao);
		Assert.Equal(0, Global.provaNumber);
	}

	/// <summary>
	/// Level 1.9 draws in level 1's band, and levels outside 1 to 7 give 0 and log a message.
	/// </summary>
	[Theory]
	[InlineData(1f, 18, 20)]
	[InlineData(1.9f, 18, 20)]
	[InlineData(2f, 16, 18)]
	[InlineData(3f, 15, 18)]
	[InlineData(4f, 12, 16)]
	[InlineData(5f, 10, 12)]
	[InlineData(6f, 8, 10)]
	[InlineData(7f, 6, 10)]
	[InlineData(0f, 0, 0)]
	[InlineData(8f, 0, 0)]
	public void BotPointsFallInTheirLevelsBandTruncatedToTwoDecimals(float level, float low, float high)
	{
		Host host = Game.Start();
		UnityEngine.Random.seed = 7;
		Loading_Competicao loading = Build.Obj("Loading").Add<Loading_Competicao>();
		MethodInfo randomPontos = typeof(Loading_Competicao).GetMethod("RandomPontos", BindingFlags.Instance | BindingFlags.NonPublic);
		// RandomPontos is non-public, so it is called by reflection 400 times with the same level.
		float[] draws = Enumerable.Range(0, 400).Select(i => (float)randomPontos.Invoke(loading, new object[] { level })).ToArray();
		Assert.All(draws, p =>
		{
			Assert.InRange(p, low, high);
			// p * 100 lying within 0.001 of a whole number means at most two decimals.
			Assert.Equal(Math.Round(p * 100.0), p * 100.0, 3);
		});
		if (high > 0)
		{
			// Both ends of the band are reached within 0.1, and more than 100 distinct values rule
			// out coarse steps.
			Assert.True(draws.Min() < low + 0.1f && draws.Max() > high - 0.1f, "the draws span the band");
			Assert.True(draws.Distinct().Count() > 100);
		}
		else
			Assert.Contains("log: Não tenho esse nível de Dificuldade: " + level, host.Lines);
	}

	[Fact]
	public void LoadingCompeticaoStartsAFreshCompetitionWithMeansTruncatedToThreeDecimals()
	{
		for (int seed = 1; seed <= 5; seed++)
		{
			Host host = Game.Start();
			UnityEngine.Random.seed = seed;
			Global.provaNumber = 3;
			// Leftovers of an earlier competition, which loading must clear to 0.
			Global.pontosMangueira = Global.pontosDalrevan = Global.pontosPaleteada = Global.pontosTotal = 15;
			host.Load("Loading_Competicao");
			host.Frame();
			Assert.True(Global.isPlayingCompeticao);
			Assert.Equal(0, Global.provaNumber);
			Assert.Equal(new float[] { 0, 0, 0, 0, 0 }, new[] { Global.pontosMangueira, Global.pontosDalrevan, Global.pontosPaleteada, Global.pontosIntermediario, Global.pontosTotal });
			for (int k = 1; k <= 7; k++)
			{
				double m = G("bot" + k + "pontosMangueira"), d = G("bot" + k + "pontosDalrevan"), p = G("bot" + k + "pontosPaleteada");
				// The intermediate is the mean of the first two events and the overall the mean of
				// all three, both cut to three decimals.
				AssertTruncated((m + d) / 2, G("bot" + k + "pontosIntermediario"));
				AssertTruncated((m + d + p) / 3, G("bot" + k + "pontosGeral"));
			}
		}
	}

	// Float sums may sit a hair under a three-decimal mean (37.13f / 2 gives 18.564), so one step below is allowed.
	static void AssertTruncated(double mean, float shown)
	{
		Assert.Equal(Math.Round(shown * 1000.0), shown * 1000.0, 2);
		// Cutting drops just under 0.001, so a mean of 18.5645 allows 18.564; the 1e-5 absorbs
		// float error.
		Assert.InRange(shown, mean - 0.001 - 1e-5, mean + 1e-5);
	}

	// Stage 1 ranks by the Mangueira points, 2 by the intermediate, 3 by the overall; on a tie the
	// player, then the lower bot, keeps the better place.
	[Theory]
	[InlineData(1, "Você B7 B6 B5 B4 B3 B2 B1", "7.000", "1.000")]
	[InlineData(2, "B1 B2 B3 B4 B5 B6 B7 Você", "9.000", "0.500")]
	[InlineData(3, "B3 B1 B2 Você B7 B6 B5 B4", "9.125", "1.000")]
	public void StandingsRankTheStagesPointsBestFirstAndFillThePodium(int prova, string order, string first, string last)
	{
		Host host = Game.Start();
		// B1 and B2 tie at 5. At stage 3 the order is B3 (9.125), B1, B2, then the player (4.5),
		// then B7 down to B4.
		float[] geral = { 5, 5, 9.125f, 1, 2, 3, 4 };
		for (int k = 1; k <= 7; k++)
		{
			SetG("bot" + k + "nome", "B" + k);
			SetG("bot" + k + "animal", "A" + k);
			SetG("bot" + k + "pontosMangueira", (float)k);
			SetG("bot" + k + "pontosIntermediario", 10f - k);
			SetG("bot" + k + "pontosGeral", geral[k - 1]);
		}
		Global.animalPlayerName = "Tordilho";
		Global.pontosMangueira = 7;
		Global.pontosIntermediario = 0.5f;
		Global.pontosTotal = 4.5f;
		Global.provaNumber = prova;
		host.Load("ResultsDisplay");
		host.Frame();
		string[] names = order.Split(' ');
		Assert.Equal(names, Enumerable.Range(1, 8).Select(i => Text("Nome" + i)));
		Assert.Equal(names.Select(n => n == "Você" ? "Tordilho" : "A" + n.Substring(1)), Enumerable.Range(1, 8).Select(i => Text("Animal" + i)));
		Assert.Equal(first, Text("Pontos1"));
		Assert.Equal(last, Text("Pontos8"));
		// The top three names of the standings are stored in Global as the podium riders.
		Assert.Equal(names.Take(3), new[] { Global.ginete1lugar, Global.ginete2lugar, Global.ginete3lugar });
		Assert.Equal(Text("Animal3"), Global.animal3lugar);
		Assert.Equal("ResultsDisplay", Global.sceneControl);
	}
}
