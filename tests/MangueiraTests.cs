using System.Linq;
using Player;
using UnityEngine;
using Xunit;

// The Mangueira played from the player's commands, and the scoring rules it rests on: the aparte
// grade by time, the pechada bands by angle, the judges' split rounded to quarters, the total.
public class MangueiraTests
{
	// From the first second: ride in between the calves, stop, turn a quarter right, push the east
	// calf off and stop: the horse holds the lane and the calves stay apart until the aparte is graded.
	static readonly string[] Aparte = { "wait 7", "swipe Up", "wait 2.15", "swipe Down",
		"down 900 384", "down 900 384", "down 900 384", "wait 1.2", "up", "swipe Up", "wait 0.4", "swipe Down", "until flash:" };
	// Third calf: face 45 degrees right of the way the horse came, block as the calf comes back.
	static readonly string[] Pechada1 = { "until Frases: Toque com dois dedos", "down 900 384", "wait 1.8", "up",
		"until MarcadorNovilho3 wears green", "wait 0.7", "two" };
	// Fourth calf: turn around, block the same way.
	static readonly string[] Pechada2 = { "until Frases: Toque com dois dedos", "swipe Down", "until MarcadorNovilho4 wears green",
		"wait 0.7", "two" };

	static Host Start(string scene = "Mangueira")
	{
		UnityEngine.Random.seed = 7;
		return Game.Start(scene);
	}
	static Mangueira Event(Host host)
	{
		host.Frame();
		return Object.FindObjectOfType<Mangueira>();
	}

	/// <summary>The player's commands; "until TEXT" watches the screen for a line starting with TEXT (at most 60 s).</summary>
	static void Play(Host host, params string[] commands)
	{
		foreach (string c in commands)
		{
			if (!c.StartsWith("until "))
			{
				host.Execute(c);
				continue;
			}
			int seen = host.Lines.Count;
			for (int i = 0; i < 3000 && !host.Lines.Skip(seen).Any(l => l.StartsWith(c.Substring(6))); i++)
				host.Frame();
			Assert.True(host.Lines.Skip(seen).Any(l => l.StartsWith(c.Substring(6))), "never saw: " + c);
		}
	}
	/// <summary>Frames until the calf has gone: whenever it may go out after its pechada, it walks.</summary>
	static void WalksOut(Host host, MonoBehaviour calf, int fase)
	{
		for (int i = 0; i < 3000 && calf != null; i++)
		{
			host.Frame();
			if (calf != null && Mangueira.fase == fase && Mangueira.canNovilhoExit)
				Assert.True(calf.animation.IsPlaying("walk"), "stands while it goes out: " + calf.name);
		}
		Assert.True(calf == null);
	}
	static void InOrder(Host host, params string[] expected)
	{
		int at = 0;
		foreach (string e in expected)
		{
			int found = host.Lines.FindIndex(at, l => l.StartsWith(e));
			Assert.True(found >= 0, "not seen (in order): " + e);
			at = found + 1;
		}
	}

	[Fact]
	public void PlayedFromTheEntranceToTheScore()
	{
		Host host = Start();
		host.Frame();
		// Each calf heads for its first entrance waypoint, not the second.
		Assert.False(Object.FindObjectOfType<Novilho1>().goToEntrada2 || Object.FindObjectOfType<Novilho2>().goToEntrada2);
		host.Wait(0.98f);
		Assert.True(Object.FindObjectOfType<HorseDoor>().isDoorOpen && Object.FindObjectOfType<CalfDoor>().isDoorOpen);
		Play(host, Aparte);
		Play(host, Pechada1);
		WalksOut(host, Object.FindObjectOfType<Novilho3>(), 5);
		Play(host, Pechada2);
		WalksOut(host, Object.FindObjectOfType<Novilho4>(), 7);
		host.Frame();

		InOrder(host, "path: PathEntrada plays", "sound: narrador inicio", "Frases: Os novilhos estão juntos",
			"Frases: Os novilhos estão se separando", "Frases: Novilhos separados", "sound: narrador bom", "Countdown: 44",
			"sound: narrador perfeito", "flash: PERFEITO!", "sound: aplausos", "path: PathMetade plays",
			"sound: narrador metade", "Frases: O primeiro novilho saiu", "Frases: Toque com dois dedos",
			"Frases: Pechada feita!", "flash: PERFEITO!", "log: Pechada 1: 3.335", "sound: narrador pechadaBoa", "sound: aplausos",
			"path: PathPechada plays", "Frases: O terceiro novilho está saindo.", "Frases: Toque com dois dedos",
			"flash: PERFEITO!", "log: Pechada 2: 3.335", "log: Mangueira Total: 20", "sound: narrador pechadaBoa", "sound: aplausos",
			"path: PathFinal plays", "Frases: O quarto novilho está saindo.", "sound: narrador fim", "drawn: aparte verde", "drawn: pechada1 verde", "drawn: pechada2 verde");
		HorseBehaviorMangueira horse = Object.FindObjectOfType<HorseBehaviorMangueira>();
		Assert.InRange(horse.angleNovilho3, 37, 52);
		Assert.InRange(horse.angleNovilho4, 37, 52);
		Assert.Equal("A A A", Mangueira.resultAparte + " " + Mangueira.resultPechada1 + " " + Mangueira.resultPechada2);
		Assert.Equal(20f, Global.pontosMangueira);
		Assert.Equal(new[] { 10f, 10f, 10f }, new[] { Mangueira.juri1, Mangueira.juri2, Mangueira.juri3 });
		Assert.True(GameObject.Find("Jurados").animation.IsPlaying("notas"));
	}

	[Fact]
	public void GesturesShiftTheGaitSteerFromTheOuterSidesAndBlockWithTwoFingers()
	{
		Host host = Start();
		host.Swipe("Up");
		Assert.False(MangueiraMobileInputs.horseWalking);
		host.Wait(8);
		Assert.True(Global.isPlayerAllowed);
		System.Func<string> gait = () => (MangueiraMobileInputs.horseWalking ? "W" : "-") + (MangueiraMobileInputs.horseRunning ? "R" : "-") + (MangueiraMobileInputs.horseBackward ? "B" : "-");
		host.Swipe("Up"); Assert.Equal("W--", gait());
		host.Swipe("Up"); Assert.Equal("WR-", gait());
		host.Swipe("Down"); Assert.Equal("W--", gait());
		host.Swipe("Down"); Assert.Equal("---", gait());
		host.Swipe("Down"); Assert.Equal("--B", gait());
		host.Down(700, 384); host.Down(700, 384);
		Assert.True(MangueiraMobileInputs.inputRight);
		Assert.Equal(2, MangueiraMobileInputs.directionInput);
		host.Down(300, 384);
		Assert.True(MangueiraMobileInputs.inputLeft && !MangueiraMobileInputs.inputRight);
		Assert.Equal(1, MangueiraMobileInputs.directionInput);
		host.Down(512, 384);
		Assert.False(MangueiraMobileInputs.inputLeft || MangueiraMobileInputs.inputRight);
		Assert.Equal(0, MangueiraMobileInputs.directionInput);
		host.Down(100, 384); host.Up();
		Assert.False(MangueiraMobileInputs.inputLeft);
		Assert.Equal(0, MangueiraMobileInputs.directionInput);
		host.Two();
		Assert.True(MangueiraMobileInputs.pechadaInput);
	}

	[Fact]
	public void LettingThe45SecondsRunOutScoresNaoPechouAndTheEventGoesOn()
	{
		Host host = Start();
		host.Wait(1);
		Play(host, Aparte);
		Play(host, "until Frases: Toque com dois dedos");
		float start = Time.time;
		Play(host, "until flash: NÃO PECHOU!");
		// 45 one-second ticks count down to 0 and the next one scores the miss (each starts a frame late).
		Assert.InRange(Time.time - start, 46f, 48f);
		Assert.Equal(5, Mangueira.fase);
		Assert.Equal("F", Mangueira.resultPechada1);
		Assert.Equal(0, Mangueira.ptsPechada1);
		Play(host, "until Frases: Toque com dois dedos");
		Assert.Equal(6, Mangueira.fase);
		InOrder(host, "Countdown: 1", "Countdown: 0", "flash: NÃO PECHOU!", "Frases: O terceiro novilho está saindo.",
			"Frases: Toque com dois dedos");
		Assert.Contains("sound: vaias", host.Lines);
	}

	[Theory]
	[InlineData("01 - TempButtonWin", false, "Mangueira")]
	[InlineData("TempButtonGameOver", false, "Mangueira")]
	[InlineData("01 - TempButtonWin", true, "ResultsDisplay")]
	[InlineData("TempButtonGameOver", true, "ResultsDisplay")]
	[InlineData("03 - Menu", false, "Menu")]
	[InlineData("VoltarAoMenu", true, "Menu")]
	public void EndButtonsLeadOn(string button, bool competition, string scene)
	{
		Host host = Start();
		Global.isPlayingCompeticao = competition;
		host.Wait(0.1f);
		host.Click(button);
		host.Wait(0.1f);
		Assert.Equal("scene: " + scene, host.Lines.Last(l => l.StartsWith("scene: ")));
		Assert.Equal(competition && scene != "Menu" ? 1 : 0, Global.provaNumber);
	}

	// Each second of the aparte adds the points of the calves' distance; the tick that reaches 100
	// grades it, the 45th gives up. The round starts with no grade from the round before.
	[Theory]
	[InlineData(13, 92.5f, 7.5f, 3, 10, "Countdown: 31", "flash: PERFEITO!")]
	[InlineData(13, 92f, 7.5f, 2, 0, "Countdown: 31", null)]
	[InlineData(44, 95f, 7.5f, 3, 0, "Countdown: 0", "flash: NÃO APARTOU BEM!")]
	public void AparteTicks(float seconds, float points, float perSecond, int fase, float grade, string countdown, string flash)
	{
		Host host = Start();
		Mangueira.aparteNotaTemp = 9;
		Mangueira m = Event(host);
		Mangueira.fase = 2;
		Mangueira.checkIsOk = true;
		Mangueira.totalTime = seconds;
		Mangueira.ptsSeparar = points;
		m.StartCoroutine(m.AddPoints(perSecond));
		host.Wait(1.02f);
		Assert.Equal(points + perSecond, Mangueira.ptsSeparar);
		Assert.Equal(fase, Mangueira.fase);
		Assert.Equal(grade, Mangueira.aparteNotaTemp);
		Assert.Contains(countdown, host.Lines);
		Assert.Equal(flash, host.Lines.LastOrDefault(l => l.StartsWith("flash: ")));
	}

	// The grade by the seconds the aparte took, weighted by 1.333 into the total; the crowd cheers
	// above 10 weighted and boos below 9.9.
	[Theory]
	[InlineData(1, 10, "A", "PERFEITO!", 1)]
	[InlineData(18, 10, "A", "PERFEITO!", 1)]
	[InlineData(19, 9.75f, "B", "MUITO BOM!", 1)]
	[InlineData(22, 9, "B", "MUITO BOM!", 1)]
	[InlineData(23, 8.75f, "C", "BOM!", 1)]
	[InlineData(26, 8, "C", "BOM!", 1)]
	[InlineData(27, 7.75f, "D", "REGULAR!", 1)]
	[InlineData(28, 7.5f, "D", "REGULAR!", 0)]
	[InlineData(30, 7, "D", "REGULAR!", -1)]
	[InlineData(31, 6.75f, "E", "RUIM!", -1)]
	[InlineData(34, 6, "E", "RUIM!", -1)]
	[InlineData(35, 5.75f, "F", "RUIM!", -1)]
	[InlineData(41, 4.25f, "F", "RUIM!", -1)]
	[InlineData(42, 4, "F", "RUIM!", -1)]
	[InlineData(44, 4, "F", "RUIM!", -1)]
	public void AparteGradeByTime(float seconds, float grade, string result, string flash, int crowd)
	{
		Host host = Start();
		Mangueira m = Event(host);
		Mangueira.totalTime = seconds;
		m.ComputarPtsAparte();
		Assert.Equal(grade, Mangueira.aparteNotaTemp);
		Assert.Equal(grade * 1.333f, Mangueira.aparteNota);
		Assert.Equal(result, Mangueira.resultAparte);
		Assert.Equal("flash: " + flash, host.Lines.Last(l => l.StartsWith("flash: ")));
		Assert.Equal(crowd, CrowdControl.sucessSoundTrigger ? 1 : CrowdControl.failSoundTrigger ? -1 : 0);
	}

	// Both blocks are graded by the angle between the horse and the calf, weighted by 0.3335.
	[Theory]
	[InlineData(0, 0, "F", "NÃO PECHOU!")]
	[InlineData(0.5f, 6, "E", "RUIM!")]
	[InlineData(10, 6, "E", "RUIM!")]
	[InlineData(10.5f, 7, "D", "REGULAR!")]
	[InlineData(20, 7, "D", "REGULAR!")]
	[InlineData(20.5f, 8, "C", "BOM!")]
	[InlineData(30, 8, "C", "BOM!")]
	[InlineData(30.5f, 9, "B", "MUITO BOM!")]
	[InlineData(37, 9, "B", "MUITO BOM!")]
	[InlineData(37.5f, 10, "A", "PERFEITO!")]
	[InlineData(51.9f, 10, "A", "PERFEITO!")]
	[InlineData(52, 9, "B", "MUITO BOM!")]
	[InlineData(59.9f, 9, "B", "MUITO BOM!")]
	[InlineData(60, 8, "C", "BOM!")]
	[InlineData(70, 7, "D", "REGULAR!")]
	[InlineData(80, 6, "E", "RUIM!")]
	[InlineData(89.9f, 6, "E", "RUIM!")]
	[InlineData(90, 0, "F", "NÃO PECHOU!")]
	[InlineData(180, 0, "F", "NÃO PECHOU!")]
	public void PechadaBandsByAngle(float angle, float grade, string result, string flash)
	{
		Host host = Start(null);
		Mangueira.PointsPechada1(angle);
		Assert.Equal("flash: " + flash, host.Lines.Last(l => l.StartsWith("flash: ")));
		Mangueira.PointsPechada2(angle);
		Assert.Equal("flash: " + flash, host.Lines.Last(l => l.StartsWith("flash: ")));
		Assert.Equal(new[] { grade, grade }, new[] { Mangueira.ptsPechada1Temp, Mangueira.ptsPechada2Temp });
		Assert.Equal(new[] { grade * 0.3335f, grade * 0.3335f }, new[] { Mangueira.ptsPechada1, Mangueira.ptsPechada2 });
		Assert.Equal(result + result, Mangueira.resultPechada1 + Mangueira.resultPechada2);
		Assert.True(Mangueira.isPechada1Valid && Mangueira.isPechada2Valid);
	}

	// The total (from 1 to 19) is split among three judges, total/2 +0.25, +0 and -0.25 in a random
	// order, each rounded to a quarter; outside that range each gets total/2. Judges and the total
	// kept in Global.pontosMangueira are cut to two decimals.
	[Theory]
	[InlineData(0.99f, 0.49f, 0.49f, 0.49f)]
	[InlineData(1f, 0.25f, 0.5f, 0.75f)]
	[InlineData(7.9f, 3.75f, 4f, 4.25f)]
	[InlineData(13.33f, 6.5f, 6.75f, 7f)]
	[InlineData(19f, 9.25f, 9.5f, 9.75f)]
	[InlineData(19.01f, 9.5f, 9.5f, 9.5f)]
	[InlineData(20f, 10f, 10f, 10f)]
	public void JudgesSplitTheTotal(float total, float low, float mid, float high)
	{
		Start(null);
		Mangueira.ptsMangueiraTotal = total;
		Mangueira.JuriNotes();
		Assert.Equal(new[] { low, mid, high }, new[] { Mangueira.juri1, Mangueira.juri2, Mangueira.juri3 }.OrderBy(j => j));
		Assert.Equal(total, Global.pontosMangueira);
	}

	[Fact]
	public void TheTotalAddsTheWeightedGradesCutToTwoDecimals()
	{
		Start(null);
		Mangueira.aparteNota = 9 * 1.333f;
		Mangueira.ptsPechada1 = 8 * 0.3335f;
		Mangueira.ptsPechada2 = 7 * 0.3335f;
		Mangueira.ComputarPtsTotal();
		Assert.Equal(16.99f, Mangueira.ptsMangueiraTotal);
		Assert.Equal(16.99f, Global.pontosMangueira);
		Assert.Equal(new[] { 8.25f, 8.5f, 8.75f }, new[] { Mangueira.juri1, Mangueira.juri2, Mangueira.juri3 }.OrderBy(j => j));
	}

	[Theory]
	[InlineData(5f, 5f)]
	[InlineData(5.125f, 5f)]
	[InlineData(5.25f, 5.25f)]
	[InlineData(5.375f, 5.5f)]
	[InlineData(5.6f, 5.5f)]
	[InlineData(5.625f, 5.75f)]
	[InlineData(5.75f, 5.75f)]
	[InlineData(5.875f, 6f)]
	[InlineData(5.99f, 6f)]
	public void RoundJuriSnapsToQuarters(float number, float rounded)
	{
		Start(null);
		Assert.Equal(rounded, Mangueira.RoundJuri(number));
	}

	// Notas draws a badge per grade once the score shows: 10 green, 9 up yellow, 8 up light orange,
	// 7 up dark orange, below red; the aparte by its unweighted grade like the blocks.
	[Theory]
	[InlineData(10, 10, 10, "aparte verde", "pechada1 verde", "pechada2 verde")]
	[InlineData(9.75f, 9, 8, "aparte amarelo", "pechada1 amarelo", "pechada2 laranjaclaro")]
	[InlineData(9, 7, 6, "aparte amarelo", "pechada1 laranjaescuro", "pechada2 vermelho")]
	[InlineData(8.75f, 8, 7, "aparte laranjaclaro", "pechada1 laranjaclaro", "pechada2 laranjaescuro")]
	[InlineData(7, 0, 9, "aparte laranjaescuro", "pechada1 vermelho", "pechada2 amarelo")]
	[InlineData(6.75f, 6, 10, "aparte vermelho", "pechada1 vermelho", "pechada2 verde")]
	public void NotasDrawsTheBadges(float aparte, float pechada1, float pechada2, string a, string p1, string p2)
	{
		Host host = Start();
		Event(host);
		Mangueira.aparteNotaTemp = aparte;
		Mangueira.aparteNota = aparte * 1.333f;
		Mangueira.ptsPechada1Temp = pechada1;
		Mangueira.ptsPechada2Temp = pechada2;
		host.Frame();
		Assert.DoesNotContain(host.Lines, l => l.StartsWith("drawn: "));
		Mangueira.showScore = true;
		host.Frame();
		Assert.Equal(new[] { "drawn: " + a, "drawn: " + p1, "drawn: " + p2 }, host.Lines.Where(l => l.StartsWith("drawn: ")));
	}
}
