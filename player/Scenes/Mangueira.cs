// The Mangueira (corral) event. The horse comes in by the west gate, turns north and stops at
// (-3.7, 0); the two calves come in by the north gate and stop about 3 apart, 8 ahead of it, in the
// aparte lane (x -15.7..8.3, z 5.5..10.5) whose sides the Colisor zone guards. Played with:
// wait 8, swipe Up, wait 2.15, swipe Down (in between the calves); three right-side touches held
// 1.2 s (a quarter turn right), up, swipe Up, wait 0.4, swipe Down (the east calf pushed off): the
// horse holds the lane and the calves stay apart. The horse is then led south to the interval
// point. The third calf runs the line z = -4 west of it, turning back just east of it: once the
// calf is in ("Toque com dois dedos..."), hold a right-side touch 1.8 s (45 degrees); when its
// marker turns green wait 0.7 s and block (two) as it comes back: about 45 degrees. The fourth
// calf runs the line east of the horse, turning just west of it: swipe Down (the horse turns
// around) and block it the same way.
using System.Collections.Generic;
using UnityEngine;
using static Player.Build;

namespace Player.Scenes
{
	public static class MangueiraScene
	{
		const float HorseY = 0.048f;

		[Scene("Mangueira")]
		static void Make()
		{
			GameObject narrador = Obj("Narrador");
			narrador.Audio();
			NarradorMangueira n = narrador.Add<NarradorMangueira>();
			foreach (string clip in new[] { "inicio1", "inicio2", "inicio3", "perfeito1", "perfeito2", "bom1", "bom2", "regular1", "regular2",
				"ruim1", "ruim2", "ruim3", "ruim4", "pechadaBoa1", "pechadaBoa2", "pechadaBoa3", "pechadaMedia", "pechadaRuim",
				"metade1", "metade2", "fim1", "fim2", "fim3", "fim4" })
				n.Set(clip, Clip("narrador " + clip, 3));

			Label("DescritivoGameOver");
			Label("Frases");
			Label("Countdown", "45");

			// Spots: the interval point (south of where the aparte above leaves the horse, so it
			// arrives facing south), the calves' exit (spot0 sides, spot1 inside the north gate,
			// spot2 outside it).
			Transform interval = Obj("IntervalPoint", -2.1f, HorseY, -5).transform;
			Transform spot1 = Obj("Spot1", -3.7f, 0, 9.5f).transform, spot2 = Obj("Spot2", -3.7f, 0, 15).transform;
			Transform spotLeft = Obj("Spot0Left", -9.7f, 0, 9.5f).transform, spotRight = Obj("Spot0Right", 2.3f, 0, 9.5f).transform;

			GameObject horse = Obj("Cavalo", -20.5f, HorseY, -7);
			horse.transform.eulerAngles = V(0, 90, 0);
			horse.Add<CharacterController>(c => c.size = V(1, 2, 2.4f));
			horse.Audio();
			horse.Anim("idle", 2f, "walk", 1f, "run", 0.8f, "pechada", 1f, "giro180", 1f);
			Obj("ParticleSpawn", 0, 0, -1, horse);
			Obj("Ginete", 0, 1.5f, 0, horse).Add<ScaleChange>();
			Camera follow = Cam("CameraSegue", false, horse, 0, 3, -6);
			Transform dust = Engine.Prefab("Poeira", go =>
			{
				go.Add<ParticleSystem>(p => p.duration = 0.5f);
				go.Add<DestroyParticles>();
			}).transform;

			GameObject[] calves = new GameObject[4];
			calves[0] = Calf(1, -4.7f, 30);
			calves[1] = Calf(2, -2.7f, 30);
			calves[2] = Calf(3, -8, 19);
			calves[3] = Calf(4, 1, 19);
			for (int i = 0; i < 2; i++)
			{
				float side = i == 0 ? -1 : 1;
				calves[i].Add<BoxCollider>(c => { c.size = V(1, 1.5f, 2); c.isTrigger = true; });
				calves[i].Add<Rigidbody>();
				MonoBehaviour calf = i == 0 ? (MonoBehaviour)calves[0].Add<Novilho1>() : calves[1].Add<Novilho2>();
				calf.Set("targetHorse", horse.transform).Set("targetCalf", calves[1 - i].transform).Set("me", calves[i].transform)
					.Set("entrada1", Obj("Entrada1Novilho" + (i + 1), -3.7f + side * 0.5f, 0, 20).transform)
					.Set("entrada2", Obj("Entrada2Novilho" + (i + 1), -3.7f + side * 0.5f, 0, 10.5f).transform)
					.Set("entrada3", Obj("Entrada3Novilho" + (i + 1), -3.7f + side * 1.5f, 0, 7).transform);
				Spots(calf, spot1, spot2, spotLeft, spotRight);
			}
			// The third calf runs west of the interval point, the fourth east of it; each turns
			// back just past the horse.
			Novilho3 n3 = calves[2].Add<Novilho3>(c => { c.narrador = narrador; c.waypoints = Points(V(-14.5f, 0, -4), V(0.2f, 0, -4)); });
			Novilho4 n4 = calves[3].Add<Novilho4>(c => { c.narrador = narrador; c.waypoints = Points(V(7.5f, 0, -4), V(-4.4f, 0, -4)); });
			Spots(n3, spot1, spot2, spotLeft, spotRight);
			Spots(n4, spot1, spot2, spotLeft, spotRight);

			horse.Add<HorseBehaviorMangueira>(h =>
			{
				h.Novilho1Obj = calves[0]; h.Novilho2Obj = calves[1]; h.Novilho3Obj = calves[2]; h.Novilho4Obj = calves[3];
				h.Novilho3Transform = calves[2].transform; h.Novilho4Transform = calves[3].transform;
				h.particulaPoeira = dust; h.narrador = narrador; h.intervalPoint = interval;
				h.walkSound = Clip("cavalo passo", 0.8f); h.runSound = Clip("cavalo galope", 0.6f); h.pechadaSound = Clip("pechada", 1);
				h.relincheSound1 = Clip("relincho1", 1.5f); h.relincheSound2 = Clip("relincho2", 1.5f);
			});

			// The aparte lane: a calf crossing into the zone around it is turned back (Colisor); the
			// zone is hidden (NoRender).
			GameObject colisor = Obj("Colisor", -3.7f, 0, 8);
			colisor.Add<Renderer>();
			colisor.Add<NoRender>();
			colisor.Add<Colisor>();
			foreach (Vector3[] box in new[] { new[] { V(-17, 0, 0), V(10, 4, 40) }, new[] { V(17, 0, 0), V(10, 4, 40) },
				new[] { V(0, 0, -7.5f), V(40, 4, 10) }, new[] { V(0, 0, 7.5f), V(40, 4, 10) } })
				colisor.Add<BoxCollider>(c => { c.center = box[0]; c.size = box[1]; c.isTrigger = true; });
			Obj("CalfDoor", -3.7f, 0, 10.5f).Add<CalfDoor>();
			Obj("HorseDoor", -15.7f, 0, -7).Add<HorseDoor>();

			Camera anim = Cam("CameraAnimacao", true, null, -3.7f, 12, -20);
			Obj("CameraMangueiraControl").Add<CameraMangueiraControl>(c =>
			{
				c.cameraAnim = anim; c.cameraFollow = follow;
				c.pathEntrada = Path("PathEntrada", anim.transform, 7.5f, V(-3.7f, 15, 30), V(-20, 6, 0), V(-3.7f, 12, -20));
				c.pathMetade = Path("PathMetade", anim.transform, 9, V(-3.7f, 12, -20), V(10, 8, 4), V(-3.7f, 12, 24));
				c.pathPechada = Path("PathPechada", anim.transform, 8, V(-20, 6, -2), V(-3.7f, 8, -16), V(12, 6, -2));
				c.pathFinal = Path("PathFinal", anim.transform, 6, V(-3.7f, 4, -12), V(-3.7f, 10, -24));
			});

			Notas notas = Obj("Notas").Add<Notas>();
			foreach (string part in new[] { "aparte", "pechada1", "pechada2" })
				foreach (string color in new[] { "Verde", "Amarelo", "LaranjaClaro", "LaranjaEscuro", "Vermelho" })
					notas.Set(part + color, Tex(part + " " + color.ToLower()));

			Judges(-3.7f, -10, 3);
			Crowd();
			Obj("MangueiraMobileInputs").Add<MangueiraMobileInputs>();

			GameObject mangueira = Obj("Mangueira");
			mangueira.Add<Mangueira>(m => { m.narrador = narrador; m.skyboxMat = Mat("ceu mangueira"); });

			foreach (string button in new[] { "01 - TempButtonWin", "TempButtonGameOver", "03 - Menu", "VoltarAoMenu" })
				Button(button);
		}

		/// <summary>A calf facing south with its four clips and, above it, the marker that shows how far it is.</summary>
		static GameObject Calf(int number, float x, float z)
		{
			GameObject calf = Obj("Novilho" + number, x, 0, z);
			calf.transform.eulerAngles = V(0, 180, 0);
			calf.Anim("idle", 2f, "walk", 1f, "run", 0.7f, "pechada", 0.5f);
			GameObject marker = Obj("MarcadorNovilho" + number, 0, 2, 0, Obj("LookAtNovilho" + number, 0, 0, 0, calf));
			marker.Add<Renderer>();
			marker.Add<ChangeMaterial>(c => { c.Near = Mat("red"); c.Normal = Mat("yellow"); c.Far = Mat("green"); });
			return calf;
		}
		static void Spots(MonoBehaviour calf, Transform spot1, Transform spot2, Transform left, Transform right)
		{
			calf.Set("spot1", spot1).Set("spot2", spot2).Set("spot0Left", left).Set("spot0Right", right);
		}
		static Transform[] Points(params Vector3[] points)
		{
			List<Transform> list = new List<Transform>();
			foreach (Vector3 p in points)
				list.Add(Obj("Waypoint", p.x, p.y, p.z).transform);
			return list.ToArray();
		}
	}
}
