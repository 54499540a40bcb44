// The menu scenes: Title, Menu, SelectGame, MenuOptions, Credits, Empty, the loading screens of
// Custom and the three events, Custom and Premio, with the objects their scripts look up by name.
using System;
using UnityEngine;
using static Player.Build;

namespace Player.Scenes
{
	public static class Menus
	{
		/// <summary>A full-screen picture (a GUI texture), e.g. a background or a sponsor banner.</summary>
		static GameObject Picture(string name, string texture)
		{
			GameObject go = Obj(name);
			go.Add<GUITexture>().texture = Tex(texture);
			return go;
		}
		static Transform Banner(string name) { return Engine.Prefab(name, go => go.Add<GUITexture>().texture = Tex(name.ToLower())).transform; }
		static void Buttons(params string[] names) { foreach (string n in names) Button(n); }
		static GameObject Touch() { return Obj("TouchMenus").Add<TouchMenus>().gameObject; }

		[Scene("Title")]
		static void Title()
		{
			Obj("Title").Add<Title>(t => t.waitScreen = WaitScreen());
			Picture("Splash", "splash").Add<Splash>();
			GameObject popUp = Obj("PopUpFb", 0, 0, -2000);
			popUp.Add<PopUpFb>();
			Label("PopUpFb-Text", "Conectar com o Facebook?", popUp);
			Button("YES", popUp);
			Button("NO", popUp);
			Touch();
			Obj("FacebookLogin").Add<FacebookLogin>();
			Obj("WebAcess").Add<WebAcess>(w => w.url = Global.accessURL + "login.php");
		}

		[Scene("Menu")]
		static void Menu()
		{
			Transform music = Engine.Prefab("MenuSound", go =>
			{
				go.Audio();
				go.Add<MenuSound>(m => { m.menu = Clip("musica menu", 90); m.loadSound = Clip("som loading", 4); });
			}).transform;
			Obj("Menu").Add<Menu>(m =>
			{
				m.menuSound = music;
				m.supra = Banner("Supra"); m.ipiranga = Banner("Ipiranga"); m.banrisul = Banner("Banrisul");
				m.masseyFerguson = Banner("MasseyFerguson"); m.schin = Banner("Schin"); m.vivo = Banner("Vivo");
				m.randOncePerScene = false;
			});
			Buttons("01 - jogar", "02 - ranking", "03 - ajustes", "05 - custom");
			Transform popUpQuit = Engine.Prefab("PopUpQuit", go =>
			{
				go.Add<PopUpQuit>();
				Label("PopUpQuit-Text", "Deseja sair?", go);
				Button("QUIT-YES", go);
				Button("QUIT-NO", go);
			}).transform;
			Obj("BackButton").Add<BackButtonControl>(b => b.popUpQuit = popUpQuit);
			GameObject bird = Engine.Prefab("Birds", go => go.Anim("voo", 2));
			Obj("BirdSpawn", -6, 4, 10).Add<BirdSpawn>(b => { b.prefab = bird; b.timeDelay = 3; });
			Cam("Main Camera", true);
			Obj("bord 1").Add<bord>(b => b.type = 1);
			Obj("bord 2").Add<bord>(b => b.type = 2);
		}

		[Scene("SelectGame")]
		static void SelectGame()
		{
			Buttons("01 - competicao", "02 - mangueira", "03 - dalrevan", "04 - paleteada", "05 - voltar");
			GameObject tema = Obj("MusicTema");
			tema.Audio();
			tema.Add<MusicTema>(m => m.tema = Clip("musica tema", 60));
		}

		[Scene("MenuOptions")]
		static void MenuOptions()
		{
			Obj("OptionsScreen").Add<OptionsScreen>();
			foreach (string name in new[] { "Checkbox-FX", "Checkbox-Musica", "Checkbox-Narrador" })
			{
				GameObject box = Obj(name);
				box.Audio();
				box.Add<UICheckbox>();
				box.Add<Options>(o => o.clickSound = Clip("click", 0.3f));
			}
			Label("Qualidade-Text");
			Obj("QualityNameChnager").Add<QualityNameChnager>();
			Buttons("Credits", "Voltar", "Disconnect");
		}

		[Scene("Credits")]
		static void Credits()
		{
			Picture("Creditos", "creditos");
			Button("01 - voltar");
		}

		[Scene("Empty")]
		static void Empty() { }

		/// <summary>A loading screen: its picture, its Loading_* script with the wait screen, and TouchMenus.</summary>
		static void Loading<T>(string name) where T : MonoBehaviour
		{
			Picture(name, name.ToLower()).Add<T>().Set("waitScreen", WaitScreen());
			Touch();
		}
		[Scene("Loading_Custom")] static void LoadingCustom() { Loading<Loading_Custom>("Loading_Custom"); }
		[Scene("Loading_Mangueira")] static void LoadingMangueira() { Loading<Loading_Mangueira>("Loading_Mangueira"); }
		[Scene("Loading_Dalrevan")] static void LoadingDalrevan() { Loading<Loading_Dalrevan>("Loading_Dalrevan"); }
		[Scene("Loading_Paleteada")] static void LoadingPaleteada() { Loading<Loading_Paleteada>("Loading_Paleteada"); }

		/// <summary>A part of the horse with a renderer and its textures script holding n materials.</summary>
		static Transform Part<T>(string name, string material, int n, float x, float y, float z) where T : MonoBehaviour
		{
			GameObject go = Obj(name, x, y, z);
			go.Add<Renderer>();
			Material[] mats = new Material[n];
			for (int i = 0; i < n; i++)
				mats[i] = Mat(material + " " + i);
			go.Add<T>().Set("materials", mats);
			return go.transform;
		}

		[Scene("Custom")]
		static void Custom()
		{
			UILabel name = Label("AnimalName");
			Obj("Custom").Add<Custom>(c => c.horseName = name);
			GameObject save = Obj("Salvar");
			save.Add<SaveName>(s => s.horseName = name);
			Label("Salvar Label", "Salvar", save);
			Transform horse = Part<HorseTextures>("Cavalo", "pelagem", 6, 0, 1, 0);
			Transform rider = Part<GineteTextures>("Ginete", "ginete", 4, 0, 2, 0);
			Transform saddle = Part<SelariaTextures>("Selaria", "selaria", 4, 0, 1.5f, 0);
			Transform kit = Part<KitTextures>("Kit", "kit", 4, 0, 1.2f, 0.5f);
			Buttons("01 - voltar", "02 - cavalo", "03 - ginete", "04 - selaria", "05 - kit");
			Camera cam = Cam("Main Camera", true, null, 4, 10, 8);
			cam.gameObject.Add<CameraCtrl>(c =>
			{
				c.targetHorse = horse; c.targetGinete = rider; c.targetSelaria = saddle; c.targetKit = kit;
				c.targetDefault = Obj("Centro", 0, 1, 0).transform;
			});
		}

		[Scene("Premio")]
		static void Premio()
		{
			GameObject podium = Picture("Podio", "podio");
			podium.Audio();
			podium.Add<Premio>(p => { p.premioMusic = Clip("musica premio", 30); p.waitScreen = WaitScreen(); });
			for (int i = 1; i <= 3; i++)
			{
				Label("Ginete" + i);
				Label("Animal" + i);
			}
			Touch();
		}
	}
}
