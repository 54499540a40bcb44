using System.Linq;
using Player;
using UnityEngine;
using Xunit;

// Dalrevan: four sliding stops braked inside their marks' zones, scored by the speed at the brake
// and the zone the horse stops in, then the judges.
public class DalrevanTests
{
	static void Until(Host host, System.Func<bool> done, int frames, string what)
	{
		for (int n = 0; !done(); n++)
		{
			Assert.True(n < frames, what);
			host.Frame();
		}
	}

	/// <summary>The player: waits for control (a steady second), swipes up whenever the bar shows
	/// the speed under 7.1, and brakes with two fingers `late` frames after entering the mark's zone.</summary>
	static void Stop(Host host, int late = 0)
	{
		for (int held = 0, n = 0; held < 50; host.Frame(), n++)
		{
			held = Global.isPlayerAllowed ? held + 1 : 0;
			Assert.True(n < 1500, "no control");
		}
		for (int n = 0; !Dalrevan.isBrakeAllowed; n++)
		{
			if (HorseBehaviorDalrevan.moveSpeed < 7.1f)
				host.Swipe("Up");
			host.Frame();
			Assert.True(n < 500, "no mark");
		}
		host.Wait(late * Engine.FixedStep);
		host.Two();
		Until(host, () => Dalrevan.isPointsAllowed, 100, "no stop");
		host.Frame();
		Assert.False(Dalrevan.isGameOver);
	}

	[Fact]
	public void FourStopsBrakedInTheirZonesAreScoredAndJudged()
	{
		Host host = Game.Start("Dalrevan");
		Global.pontosMangueira = 6.25f;
		UnityEngine.Random.seed = 3;
		Transform horse = GameObject.Find("HorseDalrevan").transform;
		UISlider bar = GameObject.Find("Velocity Bar").GetComponent<UISlider>();
		host.Wait(8.9f);
		host.Swipe("Up");
		host.Frame();
		Assert.True(HorseBehaviorDalrevan.moveSpeed > 0.9f);
		Assert.Equal(HorseBehaviorDalrevan.moveSpeed / 10, bar.sliderValue);

		Stop(host);
		Assert.Equal(new[] { 7.5f, 4.75f, 5 }, new[] { Dalrevan.getSpeed1, Dalrevan.ptsVelocidade1, Dalrevan.p1Score });
		Assert.Equal("QUASE EXCELENTE", Dalrevan.showPopUpVel + " " + Dalrevan.feedbackFreio);
		Assert.Equal(new[] { "flash: QUASE", "flash: EXCELENTE" }, host.Lines.Where(l => l.StartsWith("flash: ")));
		Assert.InRange(horse.position.z, -4, 0);
		Stop(host);
		Assert.Equal(new[] { 7.3f, 4.75f, 5 }, new[] { Dalrevan.getSpeed2, Dalrevan.ptsVelocidade2, Dalrevan.p2Score });
		Assert.InRange(horse.position.z, 36, 40);
		Stop(host);
		// The half turn at the far end: the third stop is made running back, facing -z.
		Assert.Equal(180, horse.eulerAngles.y, 1);
		Assert.Equal(new[] { 7.5f, 4.75f, 5 }, new[] { Dalrevan.getSpeed3, Dalrevan.ptsVelocidade3, Dalrevan.p3Score });
		Assert.InRange(horse.position.z, 0, 4);
		Stop(host, 10);
		Assert.Equal(new[] { 7.2f, 4.5f, 4.5f }, new[] { Dalrevan.getSpeed4, Dalrevan.ptsVelocidade4, Dalrevan.p4Score });
		Assert.Equal("OTIMO", Dalrevan.feedbackFreio);
		Assert.Equal(8, host.Lines.Count(l => l.StartsWith("flash: ")));
		Assert.False(Dalrevan.showPopUp || Dalrevan.showFreioFeedback);
		Assert.True(HorseBehaviorDalrevan.oneTimeRight01 && HorseBehaviorDalrevan.oneTimeLeft01 && HorseBehaviorDalrevan.oneTimeRight03 && HorseBehaviorDalrevan.oneTimeLeft03);
		Until(host, () => Dalrevan.dash04, 100, "no fourth mark");
		host.Wait(1.8f);
		Assert.Equal(0, Mathf.Repeat(horse.eulerAngles.y + 180, 360) - 180, 1);

		Until(host, () => Dalrevan.showScore, 1000, "no score");
		Assert.Equal(new Vector3(2, 0.09f, 0), horse.position);
		Assert.True(GameObject.Find("Jurados").animation.IsPlaying("notas"));
		// 18.75 speed and 19.5 stop points: 38.25 / 4 = 9.5625, the judges at +0.25, 0 and -0.25 in
		// quarters 9.75, 9.5, 9.25; 28.5 x 2 / 3 = 19, and with Mangueira's 6.25 the mean 12.625.
		Assert.Equal(38.25f, Dalrevan.totalScore);
		Assert.Equal(new[] { 9.25f, 9.5f, 9.75f }, new[] { Dalrevan.juri1, Dalrevan.juri2, Dalrevan.juri3 }.OrderBy(j => j));
		Assert.Equal(19, Global.pontosDalrevan);
		Assert.Equal(12.625f, Global.pontosIntermediario);
		host.Frame();
		string[] forward = { "Freio01_Verde", "Freio02_Verde", "Freio03_Verde", "Freio04_Amarelo", "Vel1_Amarelo", "Vel2_Amarelo", "Vel3_Amarelo", "Vel4_Amarelo" };
		foreach (Transform s in GameObject.Find("SpriteControl").transform)
			Assert.True(s.position.z == (forward.Contains(s.name) ? -0.1f : -10), s.name);
		Assert.Equal(10, bar.transform.position.z);
		foreach (string line in new[] { "Frases: Freie agora! Toque com dois dedos", "Frases: Terceira marca! Prepare-se para frear", "sound: esbarrada",
			"sound: aplausos", "sound: narrador metade", "sound: narrador fim", "path: pathFinal plays" })
			Assert.Contains(host.Lines, l => l.StartsWith(line));
	}

	[Fact]
	public void LeavingAMarksZoneWithoutBrakingEndsTheEventWithABooAndNoScore()
	{
		Host host = Game.Start("Dalrevan");
		Transform horse = GameObject.Find("HorseDalrevan").transform;
		host.Wait(8.9f);
		for (int i = 0; i < 8; i++)
		{
			host.Swipe("Up");
			host.Frame();
		}
		Until(host, () => Dalrevan.isGameOver, 500, "no game over");
		Assert.InRange(horse.position.z, 8, 9);
		Assert.Contains("sound: vaias", host.Lines);
		host.Wait(0.1f);
		Vector3 at = horse.position;
		host.Two();
		host.Swipe("Up");
		host.Wait(3);
		Assert.Equal(at, horse.position);
		Assert.False(Global.isPlayerAllowed);
		Assert.Equal(10, GameObject.Find("Velocity Bar").transform.position.z);
		Assert.False(Dalrevan.isPts01Valid || Dalrevan.showScore || GameObject.Find("Jurados").animation.isPlaying);
		Assert.Equal(new float[] { 0, 0, 0 }, new[] { Dalrevan.p1Score, Dalrevan.getSpeed1, Global.pontosDalrevan });
	}

	/// <summary>Each mark's zone allows the brake only in its turn; left with the mark's stop made it
	/// validates the stop's points, left without it ends the event with the crowd's boo.</summary>
	[Theory]
	[InlineData("Trigger01", 1, true)]
	[InlineData("Trigger01", 1, false)]
	[InlineData("Trigger02", 2, true)]
	[InlineData("Trigger02", 2, false)]
	[InlineData("Trigger01", 3, true)]
	[InlineData("Trigger01", 3, false)]
	[InlineData("Trigger04", 4, true)]
	[InlineData("Trigger04", 4, false)]
	public void AMarksZoneLeftWithoutItsStopIsGameOver(string zone, int mark, bool stopped)
	{
		Game.Start();
		GameObject go = Build.Obj(zone);
		go.Add<Renderer>();
		DalrevanHorseTrigger trigger = go.Add<DalrevanHorseTrigger>();
		Collider horse = Build.Obj("HorseDalrevan").Add<CharacterController>();
		Dalrevan.triggerNumber = mark;
		trigger.OnTriggerEnter(horse);
		Assert.False(Dalrevan.isBrakeAllowed);
		Dalrevan.triggerNumber = mark - 1;
		trigger.OnTriggerEnter(Build.Obj("Novilho").Add<CharacterController>());
		Assert.False(Dalrevan.isBrakeAllowed);
		trigger.OnTriggerEnter(horse);
		Assert.True(Dalrevan.isBrakeAllowed);
		Assert.Equal(new[] { mark, mark }, new[] { Dalrevan.triggerNumber, Dalrevan.triggerForVel });
		for (int i = 1; i <= mark; i++)
			typeof(Dalrevan).GetField("dash0" + i).SetValue(null, i < mark || stopped);
		trigger.OnTriggerExit(horse);
		Assert.False(Dalrevan.isBrakeAllowed);
		Assert.Equal(stopped, typeof(Dalrevan).GetField("isPts0" + mark + "Valid").GetValue(null));
		Assert.Equal(!stopped, Dalrevan.isGameOver);
		Assert.Equal(!stopped, CrowdControl.failSoundTrigger);
	}

	/// <summary>Score1 to Score4 give 5, 4.5, 4 and 3.5 to the first stop not yet made, once: later
	/// touches of any zone in the same stop change nothing; none scores before the horse has stopped.</summary>
	[Fact]
	public void TheStopsAreScoredInOrderOnceEachByTheirZone()
	{
		Game.Start();
		Collider horse = Build.Obj("HorseDalrevan").Add<CharacterController>();
		PontuaFreio[] zones = Enumerable.Range(1, 4).Select(i => Build.Obj("Score" + i).Add<PontuaFreio>()).ToArray();
		zones[0].OnTriggerStay(horse);
		Assert.Equal(0, Dalrevan.p1Score);
		Dalrevan.isPointsAllowed = true;
		zones[0].OnTriggerStay(Build.Obj("Novilho").Add<CharacterController>());
		Assert.Equal(0, Dalrevan.p1Score);
		// The stops end in Score3, Score4, Score1 and Score2.
		int[] ends = { 2, 3, 0, 1 };
		string[] feedback = { "BOM", "OK", "EXCELENTE", "OTIMO" };
		for (int stop = 0; stop < 4; stop++)
		{
			CrowdControl.sucessSoundTrigger = CrowdControl.failSoundTrigger = NewGradualTrigger.canMove = Planes.canMove = false;
			zones[ends[stop]].OnTriggerStay(horse);
			foreach (PontuaFreio z in zones)
				z.OnTriggerStay(horse);
			Assert.Equal(feedback[stop], Dalrevan.feedbackFreio);
			Assert.Equal(ends[stop] == 0, CrowdControl.sucessSoundTrigger);
			Assert.Equal(ends[stop] == 3, CrowdControl.failSoundTrigger);
			Assert.True(NewGradualTrigger.canMove && Planes.canMove);
			typeof(Dalrevan).GetField("dash0" + (stop + 1)).SetValue(null, true);
		}
		foreach (PontuaFreio z in zones)
			z.OnTriggerStay(horse);
		Assert.Equal(new[] { 4, 3.5f, 5, 4.5f }, new[] { Dalrevan.p1Score, Dalrevan.p2Score, Dalrevan.p3Score, Dalrevan.p4Score });
	}

	/// <summary>The speed at the brake, cut to one decimal, against its band around 7.8 to 8;
	/// above 10 it scores 0 and leaves the popup as it was.</summary>
	[Theory]
	[InlineData(5f, 0f, "LENTODEMAIS")]
	[InlineData(5.09f, 0f, "LENTODEMAIS")]
	[InlineData(5.1f, 3.75f, "LENTO")]
	[InlineData(5.5f, 3.75f, "LENTO")]
	[InlineData(5.6f, 4f, "LENTO")]
	[InlineData(6f, 4f, "LENTO")]
	[InlineData(6.1f, 4.25f, "LENTO")]
	[InlineData(6.5f, 4.25f, "LENTO")]
	[InlineData(6.6f, 4.5f, "QUASE")]
	[InlineData(7.2f, 4.5f, "QUASE")]
	[InlineData(7.3f, 4.75f, "QUASE")]
	[InlineData(7.7f, 4.75f, "QUASE")]
	[InlineData(7.8f, 5f, "PERFEITO")]
	[InlineData(8f, 5f, "PERFEITO")]
	[InlineData(8.09f, 5f, "PERFEITO")]
	[InlineData(8.1f, 4.75f, "RAPIDO")]
	[InlineData(8.5f, 4.75f, "RAPIDO")]
	[InlineData(8.6f, 4.5f, "RAPIDO")]
	[InlineData(9f, 4.5f, "RAPIDO")]
	[InlineData(9.1f, 4.25f, "RAPIDODEMAIS")]
	[InlineData(9.5f, 4.25f, "RAPIDODEMAIS")]
	[InlineData(9.6f, 4f, "RAPIDODEMAIS")]
	[InlineData(10f, 4f, "RAPIDODEMAIS")]
	[InlineData(10.1f, 0f, "antes")]
	public void TheSpeedAtTheBrakeScoresByItsBand(float speed, float points, string popup)
	{
		Game.Start();
		HorseBehaviorDalrevan horse = Build.Obj("HorseDalrevan").Add<HorseBehaviorDalrevan>();
		Dalrevan.showPopUpVel = "antes";
		Assert.Equal(points, horse.CalculaPontosVelocidade(speed));
		Assert.Equal(popup, Dalrevan.showPopUpVel);
	}

	/// <summary>The judges: a quarter of the total each, one 0.25 over and one under, snapped to
	/// quarters (fractions under .13 down, from .87 up), only for totals 1 to 39; the event's
	/// points are twice their mean cut to two decimals, the mean with Mangueira cut to three.</summary>
	[Theory]
	[InlineData(30f, 7.25f, 7.5f, 7.75f, 15f, 10.626f)]
	[InlineData(35.5f, 8.75f, 9f, 9f, 17.83f, 12.041f)]
	[InlineData(33.5f, 8f, 8.5f, 8.75f, 16.83f, 11.541f)]
	[InlineData(39f, 9.5f, 9.75f, 10f, 19.5f, 12.876f)]
	[InlineData(1f, 0f, 0.25f, 0.5f, 0.5f, 3.376f)]
	[InlineData(40f, 10f, 10f, 10f, 20f, 13.126f)]
	[InlineData(0.5f, 0.12f, 0.12f, 0.12f, 0.24f, 3.246f)]
	[InlineData(0f, 0f, 0f, 0f, 0f, 3.126f)]
	public void TheJudgesSplitTheTotalAndRoundTheirMarks(float total, float low, float mid, float high, float points, float intermediario)
	{
		Game.Start();
		Dalrevan dalrevan = Build.Obj("Dalrevan").Add<Dalrevan>();
		Global.pontosMangueira = 6.2525f;
		System.Collections.Generic.HashSet<string> orders = new System.Collections.Generic.HashSet<string>();
		for (int seed = 1; seed <= 20; seed++)
		{
			UnityEngine.Random.seed = seed;
			Dalrevan.totalScore = total;
			dalrevan.JuriNotes();
			float[] marks = { Dalrevan.juri1, Dalrevan.juri2, Dalrevan.juri3 };
			orders.Add(string.Join(" ", marks));
			Assert.Equal(new[] { low, mid, high }, marks.OrderBy(j => j));
			Assert.Equal(points, Global.pontosDalrevan);
			Assert.Equal(intermediario, Global.pontosIntermediario);
		}
		// Which judge gets which mark is drawn: all three ways when the marks are spread.
		Assert.Equal(low == high ? 1 : 3, orders.Count);
	}
}
