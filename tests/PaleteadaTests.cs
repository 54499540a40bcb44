/*
 * These tests play the Paleteada event through the host and also call its scoring members directly
 * with static fields set. Paleteada_ seeds UnityEngine.Random before loading, so a run repeats for
 * a given seed. Until steps frames up to a time limit and fails if the phase is not reached. Hold
 * and Arrows stand in for the player's touches and swipes. Phase and scores live in static fields
 * on Paleteada, which the rule tests write before calling AddPoints, the press scorers, AddPts or
 * LateUpdate.
 */
using System;
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

// The Paleteada event through the host, and the rules it scores by.
public class PaleteadaTests
{
	static Host Paleteada_(int seed = 1)
	{
		// The seed is set before Game.Start and Load so every random draw the scene makes repeats.
		UnityEngine.Random.seed = seed;
		Host host = Game.Start();
		host.Load("Paleteada");
		return host;
	}
	static void Until(Host host, int fase, float seconds)
	{
		// Steps at most seconds / Engine.FixedStep frames and stops as soon as the phase is
		// reached, so the limit is an upper bound rather than a wait.
		for (int i = 0; i < seconds / Engine.FixedStep && Paleteada.fase != fase; i++)
			host.Frame();
		Assert.Equal(fase, Paleteada.fase);
	}
	static void Hold(Host host, float x, float seconds)
	{
		// The height is fixed at 384 and x picks the side: the tests use 100 for left and 900 for
		// right.
		host.Down(x, 384);
		host.Wait(seconds);
		host.Up();
	}
	/// <summary>Answers each arrow shown with its swipe as soon as it shows, until the phase ends.</summary>
	static void Arrows(Host host, int fase)
	{
		GUITexture tecla = GameObject.Find("QTEtecla").guiTexture;
		while (Paleteada.fase == fase)
		{
			host.Frame();
			// An arrow is answered only while keys are allowed; the texture name after the
			// 5-character "seta " prefix is the swipe direction.
			if (Paleteada.isKeyAllowed && tecla.texture.name.StartsWith("seta "))
				host.Swipe(tecla.texture.name.Substring(5));
		}
	}
	/// <summary>
	/// Horse z minus steer z; the swipe test reads its change.
	/// </summary>
	static float Dz { get { return GameObject.Find("HorsePaleteada").transform.position.z - GameObject.Find("Novilho").transform.position.z; } }

	[Fact]
	public void PlaysFromTheEntranceToTheJudgesAndTheFinalScore()
	{
		Host host = Paleteada_();
		// The other two events' points are fixed so the final total can be checked: (8 + 7 + 19.5)
		// / 3 = 11.5.
		Global.pontosMangueira = 8;
		Global.pontosDalrevan = 7;
		Until(host, 1, 7.1f);
		Assert.False(Global.isPlayerAllowed);
		Until(host, 2, 3.1f);
		Assert.True(Global.isPlayerAllowed);
		Assert.Equal(new[] { "drawn: contagem 3", "drawn: contagem 2", "drawn: contagem 1" }, host.Lines.Where(l => l.StartsWith("drawn")));
		// A touch on the left turns the horse towards the steer, onto the lane's edge at 0.5 from it.
		Hold(host, 100, 0.2f);
		Until(host, 3, 8);
		Assert.Equal(5, Paleteada.pontosGuia1);
		Assert.Contains("flash: PERFEITO!", host.Lines);
		host.Frame();
		// 30 taps reach the top band of 25 or more, worth 10 points.
		host.Tap(512, 384, 30);
		Until(host, 4, 3);
		Assert.Equal(30, Paleteada.spaceQtd1);
		Assert.Equal(10, Paleteada.pontosPaleteada1);
		Assert.Contains("spaceBar shows barra9", host.Lines);
		Assert.Contains("sound: narrador paleteada1", host.Lines);
		Arrows(host, 4);
		// All five arrows are answered at once, before the slider passes 0.5, so each is worth 1.
		Assert.Equal(5, host.Lines.Count(l => l.StartsWith("QTEtecla shows seta")));
		Assert.Equal(5, Paleteada.ptsQTE1);
		// A swipe up boosts the horse ahead of the steer, still within the zone.
		float dz = Dz;
		host.Swipe("Up");
		host.Wait(2);
		Assert.InRange(Dz - dz, 2, 3);
		Until(host, 6, 6);
		Assert.Equal(5, Paleteada.pontosGuia2);
		Assert.Equal("A", Paleteada.resultQte1);
		Until(host, 9, 10);
		// The second run starts 5 to the steer's left: touches on the right bring the horse in.
		Hold(host, 900, 0.4f);
		Until(host, 10, 8);
		Assert.Equal(4.75f, Paleteada.pontosGuia3);
		host.Frame();
		// 20 taps fall in the 19 to 24 band, worth 8 points.
		host.Tap(512, 384, 20);
		Until(host, 11, 3);
		Assert.Equal(8, Paleteada.pontosPaleteada2);
		Arrows(host, 11);
		Assert.Equal(5, Paleteada.ptsQTE2);
		Hold(host, 900, 0.2f);
		Until(host, 13, 8);
		Assert.Equal(5, Paleteada.pontosGuia4);
		Animation jurados = GameObject.Find("Jurados").animation;
		host.Wait(2.1f);
		Assert.True(jurados.IsPlaying("notas"));
		Assert.Contains(host.Lines, l => l.StartsWith("sound: narrador fim"));
		Until(host, 14, 4.1f);
		host.Frame();
		// (19.75 guide + 18 press) / 2 + (5 + 5) * 2 arrows = 38.875; its quarter 9.72 gives the judges
		// 10, 9.75 and 9.5 in some order, and the event 29.25 * 2 / 3.
		Assert.True(Paleteada.showScore);
		Assert.Equal(38.875f, Paleteada.totalScore);
		Assert.Equal(new[] { 9.5f, 9.75f, 10 }, new[] { Paleteada.juri1, Paleteada.juri2, Paleteada.juri3 }.OrderBy(j => j));
		Assert.Equal(19.5f, Global.pontosPaleteada);
		Assert.Equal(11.5f, Global.pontosTotal);
		Assert.DoesNotContain(host.Lines, l => l.StartsWith("exception"));
	}

	/// <summary>
	/// After Paleteada_ and Until reach phase 2, holding on the right turns the horse away until
	/// the distance check allows game over.
	/// </summary>
	[Fact]
	public void LeavingTheSteerForASecondEndsInGameOverAndTheButtonRetries()
	{
		Host host = Paleteada_();
		Until(host, 2, 10.1f);
		// Turning right away from the steer until the horse leaves the distance zone.
		host.Down(900, 384);
		for (int i = 0; i < 200 && !gameOverDistance.isGameOverAllowed; i++)
			host.Frame();
		host.Up();
		Assert.Equal(FrasesPaleteada.frase6, GameObject.Find("Frases").GetComponent<UILabel>().text);
		// The horse comes back in just before the second is out and leaves again: the second
		// starts over from that exit.
		float firstExit = Time.time, exit = firstExit;
		bool back = false;
		// Each return and fresh exit restarts the clock. The loop ends at game over or 1.1 s after
		// the latest exit, and game over must land 1 s after that exit.
		while (!Paleteada.isGameOver && Time.time - exit < 1.1f)
		{
			host.Frame();
			if (!gameOverDistance.isGameOverAllowed)
				back = true;
			else if (back)
			{
				back = false;
				exit = Time.time;
			}
		}
		Assert.Contains("log: SALVO DO GAME OVER", host.Lines);
		Assert.True(exit > firstExit);
		Assert.InRange(Time.time - exit, 0.98f, 1.02f);
		Assert.True(Paleteada.isGameOver);
		host.Frame();
		// One frame after game over, the phase is 15 and the three game-over objects sit at z -1.
		Assert.Equal(15, Paleteada.fase);
		Assert.Equal(Paleteada.fraseGameOver1, GameObject.Find("DescritivoGameOver").GetComponent<UILabel>().text);
		Assert.Contains("TempButtonGameOver Label: Tente\nNovamente", host.Lines);
		Assert.Contains(host.Lines, l => l.StartsWith("sound: narrador gameover"));
		foreach (string name in new[] { "TempButtonGameOver", "VoltarAoMenu", "DescritivoGameOver" })
			Assert.Equal(-1, GameObject.Find(name).transform.localPosition.z);

		// The retry reloads the scene and resets the static phase and game-over flag. Without
		// touches after phase 2, no game over comes within 3 s.
		host.Click("TempButtonGameOver");
		host.Wait(0.1f);
		Assert.Equal(2, host.Lines.Count(l => l == "scene: Paleteada"));
		Assert.Equal(0, Paleteada.fase);
		Assert.False(Paleteada.isGameOver);
		Until(host, 2, 10.1f);
		host.Wait(3);
		Assert.False(Paleteada.isGameOver);
		Assert.Equal(2, Paleteada.fase);
	}

	/// <summary>
	/// A second call with isHorsePositionOk false adds nothing, so each row checks a single tick.
	/// For guides 1 and 2, dx from 0.5 to under 1.5 gives 1, then 0.25 less per band down to 0.25
	/// just below 4. Four or more, under 0.5, or dz of 3 give 0, and guide 3 mirrors this with
	/// negative dx.
	/// </summary>
	[Theory]
	[InlineData(1, 0.5f, 0, 1f)]
	[InlineData(1, 1.49f, -2.9f, 1f)]
	[InlineData(1, 1.5f, 2.9f, 0.75f)]
	[InlineData(2, 2.5f, 0, 0.5f)]
	[InlineData(2, 3.99f, 0, 0.25f)]
	[InlineData(1, 4, 0, 0)]
	[InlineData(1, 0.49f, 0, 0)]
	[InlineData(1, 1, 3, 0)]
	[InlineData(3, -0.5f, 0, 1f)]
	[InlineData(3, -1.5f, 0, 0.75f)]
	[InlineData(3, -2.5f, 0, 0.5f)]
	[InlineData(3, -3.5f, 0, 0.25f)]
	[InlineData(3, 0, 0, 0)]
	[InlineData(4, -1, 0, 0.75f)]
	[InlineData(4, 0.49f, 0, 0)]
	[InlineData(4, -3, 0, 0.25f)]
	[InlineData(4, -4, 0, 0)]
	public void GuideScoresATickByLateralDistanceWhileInTheZone(int guia, float dx, float dz, float points)
	{
		Paleteada p = Rules();
		Paleteada.isHorsePositionOk = true;
		Paleteada.distanceX = dx;
		Paleteada.distanceZ = dz;
		p.AddPoints(guia);
		Paleteada.isHorsePositionOk = false;
		p.AddPoints(guia);
		Assert.Equal(points, new[] { Paleteada.pontosGuia1, Paleteada.pontosGuia2, Paleteada.pontosGuia3, Paleteada.pontosGuia4 }[guia - 1]);
	}

	/// <summary>
	/// Rows pin the band edges. Nine taps give E, 0 points and game over with fraseGameOver2; ten
	/// give D and 5, and 25 give A and 10.
	/// </summary>
	[Theory]
	[InlineData(0, 0, "E")]
	[InlineData(9, 0, "E")]
	[InlineData(10, 5, "D")]
	[InlineData(13, 6, "C")]
	[InlineData(18, 7, "C")]
	[InlineData(19, 8, "B")]
	[InlineData(24, 9, "B")]
	[InlineData(25, 10, "A")]
	public void PressGradesTheTapsAndFewerThanTenEndTheEvent(int taps, float points, string grade)
	{
		Scene();
		Paleteada.spaceQtd1 = Paleteada.spaceQtd2 = taps;
		Paleteada.PontuacaoPaleteadaParte1();
		Paleteada.PontuacaoPaleteadaParte2();
		Assert.Equal(new[] { points, points }, new[] { Paleteada.pontosPaleteada1, Paleteada.pontosPaleteada2 });
		Assert.Equal(new[] { grade, grade }, new[] { Paleteada.resultPaleteada1, Paleteada.resultPaleteada2 });
		Assert.Equal(taps < 10, Paleteada.isGameOver);
		Assert.Equal(taps < 10 ? Paleteada.fraseGameOver2 : "", GameObject.Find("DescritivoGameOver").GetComponent<UILabel>().text);
	}

	/// <summary>
	/// Phase 4 scores the first set and phase 11 the second. A slider at 0.5 or below is worth 1,
	/// up to 0.75 is worth 0.75, and 0.76 is worth 0.5. The right-answer sound plays even in phase
	/// 5, which scores nothing.
	/// </summary>
	[Theory]
	[InlineData(4, 0.5f, 1f, 0)]
	[InlineData(4, 0.51f, 0.75f, 0)]
	[InlineData(4, 0.75f, 0.75f, 0)]
	[InlineData(11, 0.76f, 0, 0.5f)]
	[InlineData(11, 0, 0, 1f)]
	[InlineData(5, 0, 0, 0)]
	public void ArrowAnsweredScoresByTheTimeOnTheSlider(int fase, float slider, float qte1, float qte2)
	{
		Host host = Scene();
		Paleteada.fase = fase;
		GameObject.Find("Progress Bar").GetComponent<UISlider>().sliderValue = slider;
		GameObject.Find("QTEtimer").GetComponent<QTEtimer>().AddPts();
		Assert.Equal(new[] { qte1, qte2 }, new[] { Paleteada.ptsQTE1, Paleteada.ptsQTE2 });
		Assert.Contains("sound: certo", host.Lines);
	}

	/// <summary>
	/// First row: (20 + 20) / 2 + (5 + 5) * 2 = 40, so each judge gives 10. The event scores 30 * 2
	/// / 3 = 20, and the total is (8 + 7 + 20) / 3 = 11.666.
	/// </summary>
	[Theory]
	[InlineData(20, 20, 5, 10, 10, 10, 20, 11.666f)]
	[InlineData(18.75f, 18, 5, 9.25f, 9.5f, 9.75f, 19, 11.333f)]
	[InlineData(4, 6, 1.65f, 2.75f, 3, 3.25f, 6, 7)]
	[InlineData(0.5f, 0.5f, 0, 0.12f, 0.12f, 0.12f, 0.24f, 5.08f)]
	public void JudgesMarkAQuarterOfTheScoreAndTheEventScoreJoinsTheTotal(float guia, float press, float qte, float j1, float j2, float j3, float score, float total)
	{
		Paleteada p = Rules();
		Global.pontosMangueira = 8;
		Global.pontosDalrevan = 7;
		Paleteada.pontosGuia1 = guia;
		Paleteada.pontosPaleteada1 = press;
		Paleteada.ptsQTE1 = Paleteada.ptsQTE2 = qte;
		Paleteada.fase = 14;
		Paleteada.isPaleteadaEnd = true;
		p.LateUpdate();
		Assert.Equal(new[] { j1, j2, j3 }, new[] { Paleteada.juri1, Paleteada.juri2, Paleteada.juri3 }.OrderBy(j => j));
		Assert.Equal(score, Global.pontosPaleteada);
		Assert.Equal(total, Global.pontosTotal);
	}

	/// <summary>The scene after its first frame (every Start run), for the rules.</summary>
	static Host Scene()
	{
		Host host = Paleteada_();
		host.Frame();
		return host;
	}
	/// <summary>
	/// Returns the scene's Paleteada component after its first frame, so its rule methods run on
	/// initialised state.
	/// </summary>
	static Paleteada Rules()
	{
		Scene();
		return GameObject.Find("Paleteada").GetComponent<Paleteada>();
	}
}
