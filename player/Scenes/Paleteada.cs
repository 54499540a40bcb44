// The Paleteada event. The steer leaves the chute at (1, 0, -60.5) and stops by z -51 (spot1), with
// the horse at x 3 on its right and the partner (IAHorse) at x -3 on its left. Every run goes along
// +z on the lane x 1 to z 14 (the steer's waypoints, under WaypointsMove); the press runs on to the
// spot at z 40; the return paths (fase 4 and 11, while the arrows are asked) bring all three back
// to z -51 side by side. The second run starts where the scripts put it: horse x -4, steer x 1,
// partner x 8. The zones ride on the steer: TriggerControl where the guide scores (the horse within
// 4 across and 3 along), gameOverDistance a wider one that must not be left.
using System.Linq;
using UnityEngine;

namespace Player.Scenes
{
	public static class PaleteadaScene
	{
		[Scene("Paleteada")]
		static void Build_()
		{
			Build.Obj("Paleteada").Add<Paleteada>().skyboxMat = Build.Mat("ceu paleteada");

			GameObject narrador = Build.Obj("NarradorPaleteada");
			narrador.Audio();
			NarradorPaleteada n = narrador.Add<NarradorPaleteada>();
			foreach (string clip in new[] { "guia1", "guia2", "guia3", "guia4", "paleteada1", "paleteada2", "paleteada3", "paleteada4",
				"fim1", "fim2", "fim3", "fim4", "gameover1", "gameover2" })
				n.Set(clip, Build.Clip("narrador " + clip, 2.5f));

			// The lane and the spots. The partner's waypoints lie far ahead on its own line, so it
			// never runs out of them; the return routes go round by x -14 (first run) and 16.
			GameObject lane = Build.Obj("Waypoints", 1, 0, 0);
			lane.Add<WaypointsMove>();
			Transform[] pista = { Build.Obj("Waypoint1", 0, 0, -20, lane).transform, Build.Obj("Waypoint2", 0, 0, 14, lane).transform };
			Transform[] ia1 = { Build.Obj("WaypointIA1", -3, 0, 500).transform }, ia2 = { Build.Obj("WaypointIA2", 8, 0, 500).transform };
			Transform[] volta1 = Route("Volta1", -15), volta2 = Route("Volta2", 15);
			Transform spot1 = Spot("Spot1", 1, -41), spot2 = Spot("Spot2", 1, 30), spotPaleteada = Spot("SpotPaleteada", 1, 40);

			GameObject novilho = Animal("Novilho", 1, -60.5f);
			GameObject zone = Build.Obj("PosicaoOk", 0, 0, 0, novilho);
			zone.Box(7, 4, 5, true);
			zone.Add<Renderer>();
			zone.Add<TriggerControl>();
			zone = Build.Obj("Distancia", 0, 0, 0, novilho);
			zone.Box(14, 4, 12, true);
			zone.Add<Renderer>();
			zone.Add<gameOverDistance>();
			GameObject area = Build.Obj("ControlArea", 0, 0, 0, novilho);
			area.Add<Renderer>().material = Build.Mat("area");
			area.Add<ControlArea>();
			IANovilho s = novilho.Add<IANovilho>();
			s.pathFase4 = AnimalPath("PathNovilhoFase4", novilho, volta1, 0);
			s.pathFase11 = AnimalPath("PathNovilhoFase11", novilho, volta2, 0);
			s.spot1 = spot1;
			s.spot2 = spot2;
			s.spotPaleteada1 = s.spotPaleteada2 = spotPaleteada;
			s.waypointsFase2 = s.waypointsFase5 = s.waypointsFase9 = s.waypointsFase12 = pista;
			s.waypointsFase4 = volta1;
			s.waypointsFase11 = volta2;
			s.walkSound = Build.Clip("novilho passo", 4);
			s.runSound = Build.Clip("novilho corrida", 4);
			s.narrador = narrador;

			GameObject horse = Animal("HorsePaleteada", 3, -51);
			horse.Add<CharacterController>();
			HorseBehaviorPaleteada h = horse.Add<HorseBehaviorPaleteada>();
			h.pathFase4 = AnimalPath("PathHorseFase4", horse, volta1, 1);
			h.pathFase11 = AnimalPath("PathHorseFase11", horse, volta2, -1);
			h.walkSound = Build.Clip("passo", 4);
			h.runSound = Build.Clip("galope", 4);
			h.Novilho = novilho.transform;
			h.Horse = horse.transform;
			h.spotPaleteada1 = h.spotPaleteada2 = spotPaleteada;

			GameObject bot = Animal("IAHorse", -3, -51);
			IAHorse b = bot.Add<IAHorse>();
			h.BOT = bot.transform;
			b.pathFase4 = AnimalPath("PathIAFase4", bot, volta1, -4);
			b.pathFase11 = AnimalPath("PathIAFase11", bot, volta2, 7);
			b.spotBotPaleteada1 = Spot("SpotIA1", -3, 40);
			b.spotBotPaleteada2 = Spot("SpotIA2", 8, 40);
			b.waypointsFase2 = b.waypointsFase5 = ia1;
			b.waypointsFase9 = b.waypointsFase12 = ia2;
			b.waypointsFase4 = volta1;
			b.waypointsFase11 = volta2;
			b.walkSound = Build.Clip("ia passo", 4);
			b.runSound = Build.Clip("ia galope", 4);

			GameObject brete = Build.Obj("Brete", 1, 0, -58);
			brete.Anim("open", 1f);
			brete.Add<Brete>();
			Timer timer = Build.Obj("Timer").Add<Timer>();
			timer.img1 = Build.Tex("contagem 1");
			timer.img2 = Build.Tex("contagem 2");
			timer.img3 = Build.Tex("contagem 3");

			// The cameras: the paths move cameraAnim; cameraFollow rides behind the horse.
			Camera anim = Build.Cam("CameraAnim", true, null, 15, 6, -70);
			Camera follow = Build.Cam("CameraFollow", false, horse, 0, 3, -8);
			CameraPaleteadaControl c = Build.Obj("CameraPaleteadaControl").Add<CameraPaleteadaControl>();
			c.cameraAnim = anim;
			c.cameraFollow = follow;
			c.narrador = narrador;
			c.pathEntrada = Build.Path("pathEntrada", anim.transform, 5, Build.V(15, 6, -70), Build.V(6, 3, -58));
			c.pathEntrada2 = Build.Path("pathEntrada2", anim.transform, 2, Build.V(6, 3, -58), Build.V(3, 2.5f, -62));
			c.pathFinalEtapa1 = Build.Path("pathFinalEtapa1", anim.transform, 4, Build.V(10, 6, 20), Build.V(0, 8, 0));
			c.pathFinalEtapa2 = Build.Path("pathFinalEtapa2", anim.transform, 4, Build.V(-10, 6, 20), Build.V(0, 8, 0));
			c.pathSlow = Build.Path("pathSlow", anim.transform, 2, Build.V(6, 2, 30), Build.V(4, 2, 40));
			c.pathSlow2 = Build.Path("pathSlow2", anim.transform, 2, Build.V(-5, 2, 30), Build.V(-3, 2, 40));
			c.pathPorrada = Build.Path("pathPorrada", anim.transform, 1, Build.V(4, 1.5f, 38), Build.V(3, 1.5f, 41));
			c.pathPorrada2 = Build.Path("pathPorrada2", anim.transform, 1, Build.V(-2, 1.5f, 38), Build.V(-1, 1.5f, 41));
			for (int i = 1; i <= 5; i++)
				c.Set("pathPosPaleteada" + (i == 1 ? "" : i.ToString()), Build.Path("pathPosPaleteada" + i, anim.transform, 1.9f,
					Build.V(20, 8, 40 - 20 * i), Build.V(0, 10, 30 - 20 * i)));
			c.pathNota = Build.Path("pathNota", anim.transform, 2, Build.V(0, 4, 20), Build.V(0, 3, 35));

			Build.Crowd();
			Build.Judges(0, 45, 3);
			Build.Obj("PaleteadaMobileInputs").Add<PaleteadaMobileInputs>();

			// The HUD: phrases, the arrows and their time bar, the tap bar, the game-over panel.
			GameObject hud = Build.Obj("UI Root");
			UICamera uiCam = hud.Add<UICamera>();
			Build.Label("Frases", "", hud);
			UILabel descritivo = Build.Label("DescritivoGameOver", "", hud);
			GameObject qteObj = Build.Obj("QTEtimer", 0, 0, 0, hud);
			qteObj.Audio();
			QTEtimer qte = qteObj.Add<QTEtimer>();
			qte.erroSound = Build.Clip("erro", 0.5f);
			qte.certoSound = Build.Clip("certo", 0.5f);
			GameObject bar = Build.Obj("Progress Bar", 0, -200, 0, hud);
			bar.Add<UISlider>();
			bar.Add<QTEtimerNGUI>();
			GameObject arrows = Build.Obj("ArrowsQTE", 0, 0, 0, hud);
			ArrowsQTE a = arrows.Add<ArrowsQTE>();
			foreach (string dir in new[] { "Up", "Down", "Left", "Right" })
				a.Set("arrow" + dir, Build.Obj("arrow" + dir, 0, 0, 0, arrows));
			Texture2D vazio = Build.Tex("vazio");
			QTEtecla tecla = Gui("QTEtecla", hud).Add<QTEtecla>();
			tecla.nullTexture = vazio;
			tecla.teclaUpArrow = Build.Tex("seta Up");
			tecla.teclaDownArrow = Build.Tex("seta Down");
			tecla.teclaLeftArrow = Build.Tex("seta Left");
			tecla.teclaRightArrow = Build.Tex("seta Right");
			QTEbg qbg = Gui("QTEbg", hud).Add<QTEbg>();
			qbg.bg = Build.Tex("fundo setas");
			qbg.nullTexture = vazio;
			spaceBar sb = Gui("spaceBar", hud).Add<spaceBar>();
			for (int i = 0; i <= 9; i++)
				sb.Set("barra" + i, Build.Tex("barra" + i));
			sb.nullTexture = vazio;
			spaceBarBg sbg = Gui("spaceBarBg", hud).Add<spaceBarBg>();
			sbg.bg = Build.Tex("fundo barra");
			sbg.nullTexture = vazio;
			spaceBarButton sbb = Gui("spaceBarButton", hud).Add<spaceBarButton>();
			sbb.upBtn = Build.Tex("botao cima");
			sbb.downBtn = Build.Tex("botao baixo");
			sbb.nullTexture = vazio;

			foreach (string name in new[] { "01 - TempButtonWin", "TempButtonGameOver", "03 - Menu", "VoltarAoMenu" })
				Build.Button(name, hud);
			GameoverCtrlPaleteada g = Build.Obj("GameoverCtrlPaleteada").Add<GameoverCtrlPaleteada>();
			g.tempButton = g.ButtonXbox = GameObject.Find("TempButtonGameOver");
			g.tempButtonLabel = GameObject.Find("TempButtonGameOver Label").GetComponent<UILabel>();
			g.menuButton = GameObject.Find("VoltarAoMenu");
			g.texts = descritivo.gameObject;
			g.bg = Build.Obj("GameOverBg", 0, 0, 0, hud);
			g.narrador = narrador;
			g.cam = uiCam;
		}

		/// <summary>A runner: its animations, its sound, the dust spot.</summary>
		static GameObject Animal(string name, float x, float z)
		{
			GameObject go = Build.Obj(name, x, 0, z);
			go.Audio();
			go.Anim("idle", 2f, "walk", 1f, "run", 0.8f);
			Build.Obj("ParticleSpawn", 0, 0, 0, go);
			return go;
		}
		static Transform Spot(string name, float x, float z) { return Build.Obj(name, x, 0, z).transform; }
		/// <summary>The way back from the press spot (z 38) round by x 1 + dx to the start (z -51).</summary>
		static Transform[] Route(string name, float dx)
		{
			return new[] { Build.V(1, 0, 38), Build.V(1 + dx, 0, 38), Build.V(1 + dx, 0, -51), Build.V(1, 0, -51) }
				.Select((p, i) => Build.Obj(name + "_" + (i + 1), p.x, p.y, p.z).transform).ToArray();
		}
		/// <summary>A runner's return path: the route shifted across by offset, in 8 s (the arrows last 10).</summary>
		static GameObject AnimalPath(string name, GameObject target, Transform[] route, float offset)
		{
			return Build.Path(name, target.transform, 8, route.Select(t => t.position + Build.V(offset, 0, 0)).ToArray());
		}
		static GameObject Gui(string name, GameObject parent)
		{
			GameObject go = Build.Obj(name, 0, 0, 0, parent);
			go.Add<GUITexture>();
			return go;
		}
	}
}
