// The Dalrevan event: the horse runs out from (1, 0.1, -60) along +z and makes four sliding stops,
// each braked inside its mark's zone: out (Trigger01, z 0), the far end (Trigger02, z 40), back
// through the middle (Trigger01 again) and the near end (Trigger04, z -40). The score zones
// Score1..4 sit under NewGradualTrigger, which moves them to each next stop (z 0, 40, 0 turned,
// -40 turned); they lie one after another along the run, Score1 where a prompt brake at speed 8
// ends. Cameras and paths, narrator, crowd, judges, velocity bar, indicators, phrases, buttons.
using UnityEngine;

namespace Player.Scenes
{
	public static class DalrevanScene
	{
		// The score zones along the run from the mark (local z: start, length), Score1 first.
		static readonly float[,] scoreBands = { { -4, 4 }, { 0, 3 }, { 3, 2 }, { 5, 2 } };
		static readonly string[] freioColours = { "Verde", "Amarelo", "LaranjaClaro", "LaranjaEscuro", "Vermelho" };
		static readonly string[] velColours = { "Verde", "Amarelo", "Laranja", "Vermelho" };

		[Scene("Dalrevan")]
		static void Build_()
		{
			Build.Obj("Dalrevan").Add<Dalrevan>().skyboxMat = Build.Mat("ceu dalrevan");

			GameObject narrador = Build.Obj("NarradorDalrevan");
			narrador.Audio();
			NarradorDalrevan n = narrador.Add<NarradorDalrevan>();
			foreach (string clip in new[] { "inicio1", "inicio2", "inicio3", "inicio4", "inicio5", "perfeito1", "perfeito2", "bom1", "bom2",
				"fraca1", "fraca2", "media", "erro1", "erro2", "metade1", "metade2", "fim1", "fim2", "fim3", "fim4" })
				n.Set(clip, Build.Clip("narrador " + clip, 2.5f));

			// The marks' zones, long enough that a stop braked at the entry ends inside them. They and
			// NewGradualTrigger come before the horse, so that a move of the score zones asked for as
			// a stop ends waits for the next frame, when PontuaFreio has scored the stop.
			Mark("Trigger01", 0);
			Mark("Trigger02", 40);
			Mark("Trigger04", -40);
			GameObject gradual = Build.Obj("NewGradualTrigger");
			gradual.Add<NewGradualTrigger>();
			for (int i = 0; i < 4; i++)
			{
				GameObject score = Build.Obj("Score" + (i + 1), 0, 0, scoreBands[i, 0] + scoreBands[i, 1] / 2, gradual);
				score.Box(12, 10, scoreBands[i, 1], true);
				score.Add<PontuaFreio>();
			}
			GameObject planes = Build.Obj("Planes");
			planes.Add<Renderer>().material = Build.Mat("marcas");
			planes.Add<Planes>();

			GameObject horse = Build.Obj("HorseDalrevan", 1, 0.1f, -60);
			horse.Add<CharacterController>().size = Build.V(1, 2, 0.5f);
			horse.Audio();
			// freio lasts 1.7 s: a half turn is made one 2.4-degree step a frame over that time (by
			// the waits the stop starts each frame), and takes 76 steps.
			horse.Anim("idle", 2f, "walk", 1f, "run", 0.8f, "right", 1.5f, "left", 1.5f, "freio", 1.7f);
			Build.Obj("ParticleSpawn", 0, 0, 0.5f, horse);
			HorseBehaviorDalrevan h = horse.Add<HorseBehaviorDalrevan>();
			h.particulaFreio = Engine.Prefab("PoeiraFreio", p => { p.Add<ParticleSystem>().duration = 0.5f; p.Add<DestroyParticles>(); }).transform;
			h.customSkin = new GUISkin();
			h.walkSound = Build.Clip("passo", 1.5f);
			h.runSound = Build.Clip("galope", 2f);
			h.dragSound = Build.Clip("esbarrada", 1f);
			h.relincheSound1 = Build.Clip("relincho1", 1f);
			h.relincheSound2 = Build.Clip("relincho2", 1f);
			h.giroAnimationLength = 1.5f;
			h.leftAnimationLength = 1.5f / 1.4f;
			h.rightAnimationLength = 1.5f / 1.45f;
			h.narrador = narrador;

			// The cameras: the intro, brake, turn and final paths move cameraAnim; the follow
			// camera (SmartFollow) rides behind the horse. The paths sit under AcompanhaZ, which
			// keeps to the horse's z.
			Camera anim = Build.Cam("CameraAnim", true, null, 20, 8, -70);
			Camera followCam = Build.Cam("SmartFollow", true, horse, 0, 2.5f, -6);
			followCam.gameObject.Add<SmartFollow>();
			GameObject acompanha = Build.Obj("AcompanhaZ");
			acompanha.Add<AcompanhaZ>().Horse = horse;
			GameObject control = Build.Obj("CameraDalrevanControl");
			CameraDalrevanControl c = control.Add<CameraDalrevanControl>();
			c.cameraAnim = anim;
			c.cameraFollow = followCam;
			c.narrador = narrador;
			c.pathEntrada = Path("pathEntrada", anim, 8.8f, acompanha, Build.V(20, 8, -70), Build.V(10, 4, -50), Build.V(1, 3, -66));
			c.pathFreada1 = Path("pathFreada1", anim, 1, acompanha, Build.V(8, 2, -5), Build.V(6, 2, 0));
			c.pathGiro1 = Path("pathGiro1", anim, 6.9f, acompanha, Build.V(6, 2, 0), Build.V(0, 3, 8), Build.V(-6, 2, 0));
			c.pathFreada3 = Path("pathFreada3", anim, 1, acompanha, Build.V(-8, 2, 5), Build.V(-6, 2, 0));
			c.pathGiro2 = Path("pathGiro2", anim, 6.9f, acompanha, Build.V(-6, 2, 0), Build.V(0, 3, -8), Build.V(6, 2, 0));
			c.pathFinal = Path("pathFinal", anim, 10, acompanha, Build.V(0, 6, -30), Build.V(0, 3, -8));

			Build.Crowd();
			Build.Judges(0, 20, 5);
			Build.Obj("DalrevanMobileInputs").Add<DalrevanMobileInputs>();

			GameObject hud = Build.Obj("HUD");
			GameObject bar = Build.Obj("Velocity Bar", -400, -300, 0, hud);
			UISlider slider = bar.Add<UISlider>();
			bar.Add<HUDvelocidade>(v => { v.slider = slider; v.maxSpeed = 10; });
			Build.Label("Frases", "", hud).transform.localPosition = Build.V(0, 300, 0);
			GameObject sprites = Build.Obj("SpriteControl", 0, 0, 0, hud);
			SpriteControl s = sprites.Add<SpriteControl>();
			for (int mark = 1; mark <= 4; mark++)
			{
				foreach (string colour in freioColours)
					Indicator(s, "Freio0" + mark + "_" + colour, mark, 0);
				foreach (string colour in velColours)
					Indicator(s, "Vel" + mark + "_" + colour, mark, 1);
			}
			foreach (string name in new[] { "01 - TempButtonWin", "TempButtonGameOver", "03 - Menu", "VoltarAoMenu" })
				Build.Button(name, hud);
		}

		static void Mark(string name, float z)
		{
			GameObject go = Build.Obj(name, 0, 0, z);
			go.Box(12, 10, 16, true);
			go.Add<Renderer>().material = Build.Mat("zona");
			go.Add<DalrevanHorseTrigger>();
		}

		static GameObject Path(string name, Camera target, float duration, GameObject parent, params Vector3[] points)
		{
			GameObject go = Build.Path(name, target.transform, duration, points);
			go.transform.parent = parent.transform;
			return go;
		}

		/// <summary>An indicator of the score screen, in SpriteControl's field of its name: a sprite in
		/// the row of its stop, in the brake or the speed column (the colours of one place overlap).</summary>
		static void Indicator(SpriteControl control, string name, int mark, int column)
		{
			GameObject go = Build.Obj(name, -100 + 200 * column, 150 - 60 * mark, 0, control.gameObject);
			go.Add<UISprite>();
			control.Set(name, go);
		}
	}
}
