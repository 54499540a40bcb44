/*
 * These tests drive scenes through a Host from Game.Start and check the lines it records ("scene:
 * ", "sound: ", "log: ", "X shows y") together with the static Global flags and the live objects.
 * The helpers at the top read those lines. LastScene takes the newest "scene: " entry, Count
 * matches whole lines, and Banners counts clones that show a texture named like themselves,
 * leaving out the wait screen. Each test starts a fresh host and sets Global fields before Load,
 * so each scene reads them when it starts.
 */
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

// The menu jobs (issue 4) through the host, the branches they rest on, and the sample scripts
// that belong to no scene.
public class MenuTests
{
	/// <summary>
	/// Returns null when no object of that name exists, so Assert.Null on it shows that an object
	/// was destroyed.
	/// </summary>
	static GameObject Find(string name) { return GameObject.Find(name); }
	/// <summary>
	/// Throws if the object is missing or has no UILabel, so a wrong name fails loudly instead of
	/// comparing against null.
	/// </summary>
	static string Text(string name) { return Find(name).GetComponent<UILabel>().text; }
	/// <summary>
	/// Last throws when no scene has loaded yet; Substring(7) strips the 7-character "scene: "
	/// prefix.
	/// </summary>
	static string LastScene(Host host) { return host.Lines.Last(l => l.StartsWith("scene: ")).Substring(7); }
	/// <summary>
	/// Compares whole lines, so "sound: musica menu" is not counted inside a longer line.
	/// </summary>
	static int Count(Host host, string line) { return host.Lines.Count(l => l == line); }
	/// <summary>Sponsor banners shown, e.g. "Supra(Clone) shows supra".</summary>
	static int Banners(Host host) { return host.Lines.Count(l => l.EndsWith("(Clone) shows " + l.Split('(')[0].ToLower()) && !l.StartsWith("WaitScreen")); }

	/// <summary>
	/// Checks at 5.0 s and again at 5.2 s bracket a 5.1 s lifetime for the splash, and sceneControl
	/// stays "Title" while it is up.
	/// </summary>
	[Fact]
	public void SplashGoesAwayAfterFivePointOneSecondsAndTheTitleKeepsTheScene()
	{
		Host host = Game.Start("Title");
		host.Wait(5.0f);
		Assert.NotNull(Find("Splash"));
		Assert.Equal("Title", Global.sceneControl);
		host.Wait(0.2f);
		Assert.Null(Find("Splash"));
	}

	/// <summary>
	/// Both answers take one path: the pop-up starts in front at z -50, and the answer button
	/// stores "yes" or "no" and clears isPopUpFbAllowed. The pop-up then moves back to z -2000, and
	/// only after that does a tap open Menu through the wait screen.
	/// </summary>
	[Theory]
	[InlineData("YES", "yes")]
	[InlineData("NO", "no")]
	public void TitlePopUpTakesTheAnswerThenATouchGoesToMenu(string button, string answer)
	{
		Host host = Game.Start("Title");
		host.Wait(0.1f);
		Assert.Equal(-50, Find("PopUpFb").transform.localPosition.z);
		// This tap lands while the pop-up is still up, and the next check shows that it leaves the
		// scene on Title.
		host.Tap(10, 10);
		host.Wait(0.1f);
		Assert.Equal("Title", LastScene(host));
		host.Click(button);
		Assert.Equal(answer, Global.userFbInput);
		Assert.False(Global.isPopUpFbAllowed);
		host.Wait(0.1f);
		Assert.Equal(-2000, Find("PopUpFb").transform.localPosition.z);
		Assert.Contains("sound: click", host.Lines);
		host.Tap(10, 10);
		Assert.Equal("Menu", LastScene(host));
		Assert.Contains("WaitScreen(Clone) shows carregando", host.Lines);
	}

	[Fact]
	public void MenuResetsTheGameStartsItsMusicOnceAndShowsABanner()
	{
		Host host = Game.Start();
		// These values stand for a game left mid-competition with time paused; loading Menu has to
		// clear the flags, zero provaNumber and restore timeScale 1.
		Global.isPlayingCompeticao = true; Global.provaNumber = 3; Global.inGame = true; Time.timeScale = 0;
		host.Load("Menu");
		host.Wait(0.1f);
		Assert.False(Global.isPlayingCompeticao || Global.inGame);
		Assert.Equal(0, Global.provaNumber);
		Assert.Equal(1, Time.timeScale);
		// One banner is logged per Menu load: 1 here, then 2 after the round trip through the
		// options.
		Assert.Equal(1, Banners(host));
		host.Click("03 - ajustes");
		host.Wait(0.1f);
		host.Click("Voltar");
		host.Wait(0.1f);
		Assert.Equal("Menu", LastScene(host));
		// The music is started once across the visit to options and back, and only one
		// MenuSound(Clone) exists, so the playing object outlives the scene change.
		Assert.Equal(1, Count(host, "sound: musica menu"));
		Assert.Single(Engine.Objects, g => g.name == "MenuSound(Clone)");
		Assert.True(Find("MenuSound(Clone)").audio.isPlaying);
		Assert.Equal(2, Banners(host));

		// Back from an event, the menu plays its music again, and the next loading screen its sound.
		for (int i = 0; i < 2; i++)
		{
			// Each pass goes loading screen, tap into the event, then back to Menu through the
			// event's menu button.
			host.Load("Loading_Mangueira");
			host.Wait(0.1f);
			host.Tap(500, 400);
			host.Wait(0.1f);
			host.Click("03 - Menu");
			host.Wait(0.1f);
			Assert.Equal("Menu", LastScene(host));
		}
		// Two passes give two loading sounds and two more menu starts: 1 + 2 = 3. The clip check
		// below shows that the loading sound did not replace the menu clip.
		Assert.Equal(2, Count(host, "sound: som loading"));
		Assert.Equal(3, Count(host, "sound: musica menu"));
		Assert.Equal("musica menu", Find("MenuSound(Clone)").audio.clip.name);
	}

	/// <summary>
	/// Each row is a start scene, a button and the scene expected. sceneControl is set to the start
	/// scene because buttons act only in the scene they are routed for. Narration is turned off so
	/// the select screen does not wait for it.
	/// </summary>
	[Theory]
	[InlineData("Menu", "01 - jogar", "SelectGame")]
	[InlineData("Menu", "02 - ranking", "MenuRanking")]
	[InlineData("Menu", "03 - ajustes", "MenuOptions")]
	[InlineData("Menu", "05 - custom", "Loading_Custom")]
	[InlineData("SelectGame", "02 - mangueira", "Loading_Mangueira")]
	[InlineData("SelectGame", "03 - dalrevan", "Loading_Dalrevan")]
	[InlineData("SelectGame", "04 - paleteada", "Loading_Paleteada")]
	[InlineData("SelectGame", "05 - voltar", "Menu")]
	[InlineData("MenuOptions", "Credits", "Credits")]
	[InlineData("MenuOptions", "Voltar", "Menu")]
	[InlineData("Credits", "01 - voltar", "MenuOptions")]
	public void EachMenuButtonReachesItsSceneThroughTheWaitScreen(string scene, string button, string target)
	{
		Host host = Game.Start();
		Global.isNarracaoAllowed = false;
		Global.sceneControl = scene;
		host.Load(scene);
		host.Wait(0.1f);
		host.Click(button);
		// A single frame after the click is enough for the whole change to be logged.
		host.Frame();
		Assert.Equal(target, LastScene(host));
		// Everything after the button's name log must begin with the wait screen, then the Empty
		// scene, then the target, so each change passes through Empty.
		string[] tail = host.Lines.SkipWhile(l => l != "log: name: " + button).ToArray();
		Assert.Equal(new[] { "WaitScreen(Clone) shows carregando", "scene: Empty", "scene: " + target }, tail.Skip(1).Take(3));
		Assert.Contains("sound: click", host.Lines);
	}

	/// <summary>
	/// With narration left at its default, the select screen waits before changing scene. For
	/// mangueira at 1.3 s, the scene is still SelectGame at 1.2 s and Loading_Mangueira at 1.4 s.
	/// </summary>
	[Theory]
	[InlineData("01 - competicao", 2.6f, "Loading_Competicao")]
	[InlineData("02 - mangueira", 1.3f, "Loading_Mangueira")]
	[InlineData("03 - dalrevan", 1.7f, "Loading_Dalrevan")]
	[InlineData("04 - paleteada", 1.4f, "Loading_Paleteada")]
	public void SelectGameWaitsForTheNarrationWhenItIsOn(string button, float wait, string target)
	{
		Host host = Game.Start();
		Global.sceneControl = "SelectGame";
		host.Load("SelectGame");
		host.Frame();
		host.Click(button);
		host.Wait(wait - 0.1f);
		Assert.Equal("SelectGame", LastScene(host));
		host.Wait(0.2f);
		Assert.Equal(target, LastScene(host));
	}

	/// <summary>
	/// Only the custom loading screen plays no loading sound. After 0.5 s every loading screen is
	/// still showing, so the tap alone moves it on.
	/// </summary>
	[Theory]
	[InlineData("Loading_Custom", "Custom", false)]
	[InlineData("Loading_Mangueira", "Mangueira", true)]
	[InlineData("Loading_Dalrevan", "Dalrevan", true)]
	[InlineData("Loading_Paleteada", "Paleteada", true)]
	public void LoadingScreenGoesToItsSceneWhenTouched(string loading, string target, bool loadSound)
	{
		Host host = Game.Start("Menu");
		host.Frame();
		host.Load(loading);
		host.Wait(0.5f);
		Assert.Equal(loading, LastScene(host));
		Assert.Equal(loadSound, host.Lines.Contains("sound: som loading"));
		host.Tap(500, 400);
		Assert.Equal(target, LastScene(host));
		Assert.Contains("WaitScreen(Clone) shows carregando", host.Lines);
	}

	[Fact]
	public void EscapeOpensTheQuitPopUpNoClosesItAndYesQuits()
	{
		Host host = Game.Start("Menu");
		// The test adds TouchMenus itself before the first frame. A second Escape while the pop-up
		// is open must leave exactly one copy.
		Build.Obj("TouchMenus").Add<TouchMenus>();
		host.Frame();
		host.Key("Escape");
		host.Frame();
		Assert.NotNull(Find("PopUpQuit(Clone)"));
		host.Key("Escape");
		host.Frame();
		Assert.Single(Engine.Objects, g => g.name == "PopUpQuit(Clone)");
		// While the pop-up is up, a tap does not set Global.inputDone; once QUIT-NO closes it, the
		// next tap does.
		host.Tap(10, 10);
		Assert.False(Global.inputDone);
		host.Click("QUIT-NO");
		host.Frame();
		Assert.Null(Find("PopUpQuit(Clone)"));
		host.Tap(10, 10);
		Assert.True(Global.inputDone);
		Assert.False(host.Quit);
		host.Key("Escape");
		host.Frame();
		// QUIT-YES sets host.Quit, and "quit" is the last line logged.
		host.Click("QUIT-YES");
		Assert.True(host.Quit);
		Assert.Equal("quit", host.Lines.Last());
	}

	[Theory]
	[InlineData("Checkbox-FX")]
	[InlineData("Checkbox-Musica")]
	[InlineData("Checkbox-Narrador")]
	public void EachOptionsCheckboxShowsAndTogglesOnlyItsSetting(string box)
	{
		Host host = Game.Start();
		// Music is turned off before loading so that setting starts off, and the boxes have to
		// show that state and not merely a default.
		Global.isMusicAllowed = false;
		host.Load("MenuOptions");
		host.Frame();
		string[] names = { "Checkbox-FX", "Checkbox-Musica", "Checkbox-Narrador" };
		System.Func<bool[]> settings = () => new[] { Global.isSoundFXAllowed, Global.isMusicAllowed, Global.isNarracaoAllowed };
		bool[] before = settings();
		Assert.Equal(before, names.Select(n => Find(n).GetComponent<UICheckbox>().isChecked));
		host.Click(box);
		bool[] after = settings();
		// Only the clicked box's setting flips; the other two keep their values, and all three
		// boxes then show the new values.
		for (int i = 0; i < 3; i++)
			Assert.Equal(names[i] == box ? !before[i] : before[i], after[i]);
		Assert.Equal(after, names.Select(n => Find(n).GetComponent<UICheckbox>().isChecked));
	}

	[Fact]
	public void MusicOffSilencesTheMenuMusic()
	{
		Host host = Game.Start("Menu");
		host.Frame();
		host.Click("03 - ajustes");
		host.Wait(0.1f);
		// The same AudioSource is read before and after, so the checkbox silences the music by
		// setting its volume from 1 to 0.
		AudioSource music = Find("MenuSound(Clone)").audio;
		Assert.Equal(1, music.volume);
		host.Click("Checkbox-Musica");
		host.Frame();
		Assert.Equal(0, music.volume);
	}

	[Theory]
	[InlineData(QualityLevel.Fastest, "Muito Baixa")]
	[InlineData(QualityLevel.Simple, "Simples")]
	[InlineData(QualityLevel.Good, "Boa")]
	[InlineData(QualityLevel.Fantastic, "Fantástica")]
	public void QualityLabelNamesTheLevel(QualityLevel level, string text)
	{
		Host host = Game.Start();
		// The level is set before Load because the label is logged when the scene starts. Setting
		// it back to Good after the frame leaves the logged line unchanged.
		QualitySettings.currentLevel = level;
		host.Load("MenuOptions");
		host.Frame();
		QualitySettings.currentLevel = QualityLevel.Good;
		Assert.Contains("Qualidade-Text: " + text, host.Lines);
	}

	/// <summary>
	/// The first host saves a name and choices. The second reuses the first host's PlayerPrefs
	/// path, so it reads them back as a restarted game would.
	/// </summary>
	[Fact]
	public void CustomPartButtonsTurnTheViewAndTheSavedChoicesAndNameSurviveARestartThenBackToMenu()
	{
		Host first = Game.Start("Custom");
		string prefs = PlayerPrefs.Path;
		first.Frame();
		Assert.Equal("Digite aqui o nome", Text("AnimalName"));
		Assert.Contains("Cavalo wears pelagem 0", first.Lines);
		first.Execute("type AnimalName Pingo de Ouro");
		first.Click("Salvar");
		for (int i = 0; i < 3; i++)
			first.Click("02 - cavalo");
		first.Frame();
		Assert.Contains("Cavalo wears pelagem 3", first.Lines);
		Assert.True(CameraCtrl.viewHorse);
		// Four kits: the fifth press is back past the last to the second.
		for (int i = 0; i < 5; i++)
			first.Click("05 - kit");
		first.Frame();
		Assert.Equal(new[] { false, false, false, true }, new[] { CameraCtrl.viewHorse, CameraCtrl.viewGinete, CameraCtrl.viewSelaria, CameraCtrl.viewKit });
		Assert.Contains("Kit wears kit 0", first.Lines.Skip(first.Lines.IndexOf("Kit wears kit 3")));

		Host second = Game.Start();
		PlayerPrefs.Path = prefs;
		second.Load("Custom");
		second.Frame();
		Assert.Equal("Pingo de Ouro", Text("AnimalName"));
		// The restart shows the saved coat 3 and kit 1, with the untouched parts still at 0.
		Assert.Equal(new[] { "Cavalo wears pelagem 3", "Ginete wears ginete 0", "Selaria wears selaria 0", "Kit wears kit 1" },
			second.Lines.Where(l => l.Contains(" wears ")));
		second.Click("01 - voltar");
		second.Frame();
		Assert.Equal("Menu", LastScene(second));
	}

	/// <summary>
	/// Rows: an empty name keeps the stored "Baio". Typing the prompt text itself stores a fixed
	/// default, and the prompt shows again next time. Any other name is stored and shown.
	/// </summary>
	[Theory]
	[InlineData("", "Baio", "Baio")]
	[InlineData("Digite aqui o nome", "Bandolero Bonanza", "Digite aqui o nome")]
	[InlineData("Tordilho", "Tordilho", "Tordilho")]
	public void SaveNameSkipsAnEmptyNameAndStoresTheDefaultForThePrompt(string typed, string saved, string shownNextTime)
	{
		Host host = Game.Start();
		PlayerPrefs.SetString("Horse Name", "Baio");
		host.Load("Custom");
		host.Frame();
		host.Type("AnimalName", typed);
		host.Click("Salvar");
		Assert.Equal(saved, PlayerPrefs.GetString("Horse Name"));
		host.Load("Custom");
		host.Frame();
		Assert.Equal(shownNextTime, Text("AnimalName"));
	}

	[Fact]
	public void PremioShowsThePodiumAndItsMusicAndATouchGoesToMenu()
	{
		Host host = Game.Start();
		// Names for first and third place are set before Load, and Premio logs them with the
		// podium labels. Loading Premio also sets provaNumber to 4.
		Global.ginete1lugar = "Bento Arruda"; Global.animal1lugar = "Perito de la Telura";
		Global.ginete3lugar = "Rui Pacheco"; Global.animal3lugar = "Faceiro do Querer";
		host.Load("Premio");
		host.Frame();
		Assert.Contains("sound: musica premio", host.Lines);
		Assert.Contains("Ginete1: Bento Arruda", host.Lines);
		Assert.Contains("Animal1: Perito de la Telura", host.Lines);
		Assert.Contains("Animal3: Faceiro do Querer", host.Lines);
		Assert.Equal(4, Global.provaNumber);
		host.Tap(500, 400);
		Assert.Equal("Menu", LastScene(host));
	}

	/// <summary>
	/// Each button is built alone in the Empty scene under a sceneControl it is not routed for,
	/// such as YES outside Title. The click changes no scene and leaves userFbInput empty.
	/// </summary>
	[Theory]
	[InlineData("Menu", "01 - voltar")]
	[InlineData("Credits", "01 - jogar")]
	[InlineData("Menu", "YES")]
	[InlineData("SelectGame", "Voltar")]
	public void AButtonActsOnlyInTheSceneItIsRoutedFor(string sceneControl, string button)
	{
		Host host = Game.Start("Empty");
		Build.Button(button);
		Global.sceneControl = sceneControl;
		host.Click(button);
		host.Wait(0.1f);
		Assert.Equal("Empty", LastScene(host));
		Assert.Equal("", Global.userFbInput);
	}

	[Fact]
	public void NoClickSoundWhenSoundEffectsAreOff()
	{
		// With sound effects off, the click still changes the scene but logs no click sound.
		Host host = Game.Start("Menu");
		Global.isSoundFXAllowed = false;
		host.Frame();
		host.Click("01 - jogar");
		host.Frame();
		Assert.Equal("SelectGame", LastScene(host));
		Assert.DoesNotContain("sound: click", host.Lines);
	}

	[Fact]
	public void TouchTestLogsTouchesAndSwipes()
	{
		Host host = Game.Start();
		// touchTest logs "Touch", then the touch position, then the swipe with its vector and
		// angle; an Up swipe gives (0, 1) at 90 degrees.
		Build.Obj("touchTest").Add<touchTest>();
		host.Frame();
		host.Down(100, 200);
		host.Swipe("Up");
		Assert.Equal(new[] { "log: Touch", "log: Touch in: (100.0, 200.0)", "log: Last swipe : Up /  vector : (0.0, 1.0) / angle : 90.00 / 0.00000" },
			host.Lines.Where(l => l.StartsWith("log: ")));
	}

	[Fact]
	public void ExternalControlButtonsDriveTheTwoPaths()
	{
		Host host = Game.Start();
		Transform cam = Build.Obj("cam").transform;
		// The two paths move the same camera transform, so the camera's x shows which path is
		// running.
		CameraPathPlayer a = Build.Path("A", cam, 1, Build.V(0, 0, 0), Build.V(10, 0, 0)).GetComponent<CameraPathPlayer>();
		CameraPathPlayer b = Build.Path("B", cam, 1, Build.V(0, 5, 0), Build.V(0, 15, 0)).GetComponent<CameraPathPlayer>();
		Build.Obj("Control").Add<ExternalControlExampleJS>().Set("patha", a.gameObject).Set("pathb", b.gameObject);
		host.Frame();
		// Buttons are pressed through "click NAME" commands. PAUSE holds the position for 0.2 s,
		// STOP returns it to 0, PLAY FROM HALFWAY starts at 0.5 or later, and SWITCH swaps which
		// path plays.
		host.Execute("click START");
		host.Wait(0.2f);
		Assert.True(a.isPlaying);
		Assert.True(cam.position.x > 0);
		host.Execute("click PAUSE");
		host.Frame();
		float at = a.position;
		host.Wait(0.2f);
		Assert.Equal(at, a.position);
		host.Execute("click STOP");
		host.Frame();
		Assert.Equal(0, a.position);
		host.Execute("click PLAY FROM HALFWAY");
		host.Frame();
		Assert.True(a.isPlaying && a.position >= 0.5f);
		host.Execute("click SWITCH");
		host.Frame();
		Assert.False(a.isPlaying);
		Assert.True(b.isPlaying);
		host.Execute("click SWITCH");
		host.Frame();
		Assert.True(a.isPlaying && !b.isPlaying);
	}

	[Fact]
	public void PlayVideoMakesACopyOfTheVideoEachCall()
	{
		Host host = Game.Start();
		GameObject video = Engine.Prefab("Video", go => go.Add<GUITexture>().texture = Build.Tex("video"));
		Build.Obj("VideoManager").Add<VideoManager>(v => v.video = video.transform);
		host.Frame();
		// Two PlayVideo calls in one frame give two Video(Clone) objects, each showing the video
		// texture.
		Find("VideoManager").SendMessage("PlayVideo");
		Find("VideoManager").SendMessage("PlayVideo");
		host.Frame();
		Assert.Equal(2, Engine.Objects.Count(g => g.name == "Video(Clone)"));
		Assert.Equal(2, Count(host, "Video(Clone) shows video"));
	}

	/// <summary>
	/// Each row names a static CameraCtrl flag, the object to face and the goal position; a null
	/// flag sets nothing and gives the centre view.
	/// </summary>
	[Theory]
	[InlineData("viewHorse", "Cavalo", 3.5f, 2.5f, 8)]
	[InlineData("viewGinete", "Ginete", -2, 2, 8)]
	[InlineData("viewSelaria", "Selaria", -2, 1.6f, 5)]
	[InlineData("viewKit", "Kit", 0.5f, 3, 5.1f)]
	[InlineData(null, "Centro", 4, 10, 8)]
	public void CameraCtrlEasesToTheChosenViewAndLooksAtItsTarget(string flag, string target, float x, float y, float z)
	{
		Host host = Game.Start("Custom");
		host.Frame();
		Transform cam = Camera.main.transform;
		cam.position = Vector3.zero;
		if (flag != null)
			typeof(CameraCtrl).GetField(flag).SetValue(null, true);
		host.Wait(1);
		Vector3 goal = new Vector3(x, y, z);
		float halfway = Vector3.Distance(cam.position, goal);
		// Starting from the origin, the camera is still 20% to 50% of the goal's distance away
		// after 1 s, so it eases rather than jumps. By 7 s it is within 0.05 of the goal and faces
		// the target within 0.5 degrees.
		Assert.InRange(halfway, 0.2f * goal.magnitude, 0.5f * goal.magnitude);
		host.Wait(6);
		Assert.True(Vector3.Distance(cam.position, goal) < 0.05f);
		Assert.True(Vector3.Angle(cam.forward, Find(target).transform.position - cam.position) < 0.5f);
	}
}
