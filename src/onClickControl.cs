/*
 * Routes UI button clicks to game-state changes and scene changes, then streams in the chosen
 * scene. OnClick reads the clicked object's name together with Global.sceneControl and updates
 * shared static state in Global, RankingBD, MenuRanking, CameraCtrl and PopUpQuit. For navigation
 * it clears every load flag with ResetLoads and then sets one. Update polls that flag each frame:
 * while the target level is still streaming it publishes the progress to Global.percentageLoaded,
 * and once the level is fully available it shows the wait screen, loads Empty and adds the target.
 * NextMaterial cycles customization materials and saves the choice in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
     
[System.Serializable]
public class onClickControl : MonoBehaviour
{	

	/// <summary>
	/// Prefab that is instantiated each time Update starts a scene change, just before the Empty
	/// level is loaded.
	/// </summary>
	public Transform waitScreen;
			     
	/// <summary>
	/// One flag per destination scene. OnClick sets at most one of them, and always after
	/// ResetLoads. Update clears a flag on the frame its load starts. While a flag stays set,
	/// Update keeps polling that level's stream progress.
	/// </summary>
	private bool loadSelectGame;
	private bool loadMenu;
	private bool loadMenuRanking;
	private bool loadMenuOptions;
	private bool loadCredits;
	private bool loadCustom;
	private bool loadResultsDisplay;
	private bool loadDalrevan;
	private bool loadMangueira;
	private bool loadPaleteada;
	private bool loadLoading_Competicao;
	private bool loadLoading_Mangueira;
	private bool loadLoading_Dalrevan;
	private bool loadLoading_Paleteada;
	private bool loadPremio;

	/// <summary>
	/// clickSound plays on every click when sound effects are on. The other four clips are
	/// narration for the SelectGame buttons and play only when narration is allowed.
	/// </summary>
	public AudioClip clickSound;	
	public AudioClip competicaoSound;
	public AudioClip mangueiraSound;
	public AudioClip dalrevanSound;
	public AudioClip paleteadaSound;
	
	
	/// <summary>
	/// This is a coroutine, so it can pause for narration before a load. Each scene block below is
	/// a separate if, not an else-if. A block that changes Global.sceneControl therefore lets any
	/// later block test the same button name in the same call, so button names must stay distinct
	/// across those scenes.
	/// </summary>
	public virtual IEnumerator OnClick()
	{
		//if no sound was defined
		if(clickSound == null)
			Debug.Log("Objeto: " + gameObject.name + ", sem som no editor");
		
		// Skipped while the source is already playing, so rapid clicks don't stack sounds.
		if(Global.isSoundFXAllowed)
			if(!audio.isPlaying)
  				audio.PlayOneShot(clickSound); 
		
		Debug.Log("name: " + gameObject.name);
		
		// The else-if pairs with the inner name test, so both quit buttons act only while
		// Global.backButtonPressed is true. Other buttons fall through to the scene checks either
		// way.
		if(Global.backButtonPressed)
			if(gameObject.name == "QUIT-NO")
			{
				// Only sets the static flag on PopUpQuit; nothing is closed directly here.
				PopUpQuit.destroyMySelf = true;
			}
			else if(gameObject.name == "QUIT-YES")
			{
				Application.Quit();					
			}
		

		//Titulo
		if(Global.sceneControl == "Title")					
		{
			// Both answers clear Global.isPopUpFbAllowed. Only Global.userFbInput records which
			// button was chosen, as the string "no" or "yes".
			if(gameObject.name == "NO")
			{
				Global.isPopUpFbAllowed = false;
				Global.userFbInput = "no";
			}
			else if(gameObject.name == "YES")
			{
				Global.isPopUpFbAllowed = false;
				Global.userFbInput = "yes";
			}
		}
		
		//Dalrevan		
		if(Global.sceneControl == "Dalrevan")					
		{
			// Win and game-over share one rule. In free play, the same event reloads. In a
			// competition run, the event's number is recorded before going to results. Dalrevan is
			// number 2.
			if(gameObject.name == "01 - TempButtonWin")
			{
				if(Global.isPlayingCompeticao == false)
				{
					ResetLoads();
					loadDalrevan = true;
				}
				else
				{
					// Results use this number to pick the next step: 1 goes to Loading_Dalrevan, 2
					// to Loading_Paleteada, 3 to Premio. So a competition runs Mangueira, then
					// Dalrevan, then Paleteada.
					Global.provaNumber = 2;
			
					ResetLoads();
					loadResultsDisplay = true;
				
				}
			}			
			else if(gameObject.name == "03 - Menu")
			{
				// The game-scene branches load Menu without touching Global.sceneControl, unlike
				// the menu-scene branches further down, which set it before loading.
				ResetLoads();
				loadMenu = true;
			}
			else if(gameObject.name == "TempButtonGameOver")
			{				
				if(Global.isPlayingCompeticao == false)
				{
					ResetLoads();
					loadDalrevan = true;
				}
				else
				{
					Global.provaNumber = 2;
				
					ResetLoads();
					loadResultsDisplay = true;
				}
				

			}
			else if(gameObject.name == "VoltarAoMenu")
			{
				ResetLoads();
				loadMenu = true;
			}
	
		}
		
		//Mangueira
		if(Global.sceneControl == "Mangueira")						
		{
			// Same rule as Dalrevan, with event number 1.
			if(gameObject.name == "01 - TempButtonWin")
			{
				if(Global.isPlayingCompeticao == false)
				{
					ResetLoads();
					loadMangueira = true;
				}
				else
				{
					// With provaNumber 1, the results screen's continue button loads
					// Loading_Dalrevan next.
					Global.provaNumber = 1;
					ResetLoads();
					loadResultsDisplay = true;
				}
				
			}
			else if(gameObject.name == "03 - Menu")
			{
				ResetLoads();
				loadMenu = true;
			}
			else if(gameObject.name == "TempButtonGameOver")
			{				
				// Game over follows the same rule as a win, so a lost event in a competition also
				// goes on to the results screen with provaNumber 1.
				if(Global.isPlayingCompeticao == false)
				{
					ResetLoads();
					loadMangueira = true;
				}
				else
				{
					Global.provaNumber = 1;
					ResetLoads();
					loadResultsDisplay = true;
				}

			}
			else if(gameObject.name == "VoltarAoMenu")
			{
				ResetLoads();
				loadMenu = true;
			}
				
		}
		
		//Paleteada
		if(Global.sceneControl == "Paleteada")
		{
			if(gameObject.name == "01 - TempButtonWin")
			{
				if(Global.isPlayingCompeticao == false)
				{
					ResetLoads();
					loadPaleteada = true;
				}
				else
				{
					// Number 3 is the last event, so continuing from results loads Premio instead
					// of another event.
					Global.provaNumber = 3;
					ResetLoads();
					loadResultsDisplay = true;
				}
				
			}
			else if(gameObject.name == "03 - Menu")
			{
				ResetLoads();
				loadMenu = true;
			}
			else if(gameObject.name == "TempButtonGameOver")
			{				
				if(Global.isPlayingCompeticao == false)
				{
					ResetLoads();
					loadPaleteada = true;
				}
				else
				{
					Global.provaNumber = 3;
					ResetLoads();
					loadResultsDisplay = true;
				}

			}
			else if(gameObject.name == "VoltarAoMenu")
			{
				ResetLoads();
				loadMenu = true;
			}
		}
		
		
		//Select Game
		if(Global.sceneControl == "SelectGame")
		{
			// Each event button waits a fixed time after starting its narration and only then sets
			// the load flag. The wait runs even when the source was busy and the clip was skipped.
			// With narration off, the flag is set without any wait.
			if(gameObject.name == "01 - competicao")
			{
				if(Global.isNarracaoAllowed)
				{
					if(!audio.isPlaying)
			 			audio.PlayOneShot(competicaoSound);
					// If another click runs OnClick during this wait, whichever call sets its flag
					// last wins, since each call clears all flags first.
					yield return new WaitForSeconds(2.6f);
				}
				
				ResetLoads();
				loadLoading_Competicao = true;
				
			}
			else if(gameObject.name == "02 - mangueira")
			{
				if(Global.isNarracaoAllowed)
				{
					if(!audio.isPlaying)
			 			audio.PlayOneShot(mangueiraSound);
					yield return new WaitForSeconds(1.3f);
				}
				
				ResetLoads();
				loadLoading_Mangueira = true;
				
			}
			else if(gameObject.name == "03 - dalrevan")
			{
				if(Global.isNarracaoAllowed)
				{
					if(!audio.isPlaying)
			 			audio.PlayOneShot(dalrevanSound);
					yield return new WaitForSeconds(1.7f);
				}
				
				ResetLoads();
				loadLoading_Dalrevan = true;
				
			}
			else if(gameObject.name == "04 - paleteada")
			{
				if(Global.isNarracaoAllowed)
				{
					if(!audio.isPlaying)
			 			audio.PlayOneShot(paleteadaSound);
					yield return new WaitForSeconds(1.4f);
				}
				
				ResetLoads();
				loadLoading_Paleteada = true;
				
			}
			else if(gameObject.name == "05 - voltar")
			{
				ResetLoads();
				loadMenu = true;
			}
			
		}

		//Menu
		if(Global.sceneControl == "Menu")						
		{
			// Menu buttons set Global.sceneControl to the destination before loading. "05 -
			// custom" sets it to "Loading_Custom", not "Custom", so the Custom block below does
			// not match in this same call.
			if(gameObject.name == "01 - jogar")
			{
				Global.sceneControl = "SelectGame";
				ResetLoads();
				loadSelectGame = true;
			}
			else if(gameObject.name == "02 - ranking")
			{
				Global.sceneControl = "MenuRanking";
				ResetLoads();
				loadMenuRanking = true;
			}
			else if(gameObject.name == "03 - ajustes")
			{
				Global.sceneControl = "MenuOptions";
				ResetLoads();
				loadMenuOptions = true;
			}
			else if(gameObject.name == "05 - custom")
			{
				Global.sceneControl = "Loading_Custom";
				ResetLoads();
				loadCustom = true;
			}
		}

		//Custom
		if(Global.sceneControl == "Custom")
		{
			// A part's button turns the camera to that part and puts on its next material.
			if(gameObject.name == "01 - voltar")
			{
				Global.sceneControl = "Menu";
				ResetLoads();
				loadMenu = true;
			}
			else if(gameObject.name == "02 - cavalo")
			{
				FindObjectOfType<CameraCtrl>().ResetAll();
				CameraCtrl.viewHorse = true;
				// Worked example: with three horse materials and Global.horseTexture at 2,
				// NextMaterial returns 0 and stores 0 under "Horse Material". That 0 becomes the
				// new Global.horseTexture.
				Global.horseTexture = NextMaterial("Horse Material", Global.horseTexture, FindObjectOfType<HorseTextures>().materials);
			}
			else if(gameObject.name == "03 - ginete")
			{
				FindObjectOfType<CameraCtrl>().ResetAll();
				CameraCtrl.viewGinete = true;
				Global.gineteTexture = NextMaterial("Ginete Material", Global.gineteTexture, FindObjectOfType<GineteTextures>().materials);
			}
			else if(gameObject.name == "04 - selaria")
			{
				FindObjectOfType<CameraCtrl>().ResetAll();
				CameraCtrl.viewSelaria = true;
				Global.selariaTexture = NextMaterial("Selaria Material", Global.selariaTexture, FindObjectOfType<SelariaTextures>().materials);
			}
			else if(gameObject.name == "05 - kit")
			{
				FindObjectOfType<CameraCtrl>().ResetAll();
				CameraCtrl.viewKit = true;
				Global.kitTexture = NextMaterial("Kit Material", Global.kitTexture, FindObjectOfType<KitTextures>().materials);
			}
		}

		//Credits
		if(Global.sceneControl == "Credits")						
		{	
			// Returns to MenuOptions rather than Menu, matching the Credits button found in the
			// MenuOptions block.
			if(gameObject.name == "01 - voltar")
			{
				Global.sceneControl = "MenuOptions";
				ResetLoads();
				loadMenuOptions = true;	
			}
		}
		
		//Menu Ranking
		if(Global.sceneControl == "MenuRanking")						
		{	
			if(gameObject.name == "01 - voltar")
			{
				Global.sceneControl = "Menu";
				ResetLoads();
				loadMenu = true;	
			}
			//Botao de Provas (Session 4: Leaderboard)
			if(gameObject.name == "ProvaBtn" && RankingBD.IsInputAllowed) //provaBtn
			{//Liga e desliga cada prova
				// A click turns on the ranking for the current value and advances it: 1 to 2, 2 to
				// 3, 3 to 4, and 4 back to 1. For example, at 4 the competition ranking is turned
				// on and the value returns to 1. Any value outside 1 to 4 sets no ranking flag but
				// still requests an update below.
				if(MenuRanking.provaSelect == 1)
				{//mangueira
					MenuRanking.provaSelect++;
					RankingBD.rankingCompeticao = false;
					RankingBD.rankingDalrevan = false;
					RankingBD.rankingMangueira = true;
					RankingBD.rankingPaleteada = false;
				}
				else if(MenuRanking.provaSelect == 2)
				{//dalrevan
					MenuRanking.provaSelect++;
					RankingBD.rankingCompeticao = false;
					RankingBD.rankingDalrevan = true;
					RankingBD.rankingMangueira = false;
					RankingBD.rankingPaleteada = false;
				}
				else if(MenuRanking.provaSelect == 3)
				{//paleteada
					MenuRanking.provaSelect++;
					RankingBD.rankingCompeticao = false;
					RankingBD.rankingDalrevan = false;
					RankingBD.rankingMangueira = false;
					RankingBD.rankingPaleteada = true;
				}
				else if(MenuRanking.provaSelect == 4)
				{//competicao
					MenuRanking.provaSelect = 1;
					RankingBD.rankingCompeticao = true;
					RankingBD.rankingDalrevan = false;
					RankingBD.rankingMangueira = false;
					RankingBD.rankingPaleteada = false;
				}
				
				
				// Requesting an update and locking input together means no ranking button acts
				// again until RankingBD.IsInputAllowed is true again.
				RankingBD.isUpdateRequired = true;
				RankingBD.IsInputAllowed = false;
			}
			// IsInputAllowed is cleared even when the click was ignored. When the click is
			// accepted, the three view flags are set so that exactly one of them is on.
			if(gameObject.name == "Top10")
			{
				Debug.Log("Top10");
				if(RankingBD.IsInputAllowed)
				{
					RankingBD.ranking_top10 = true;
					RankingBD.ranking_geral_amigos = false;
					RankingBD.ranking_geral = false;
					RankingBD.isUpdateRequired = true;
				}
				
				RankingBD.IsInputAllowed = false;
			}
			// The friends and position-based views respond only when Global.playerID is not the
			// string "-1". Top10 works regardless.
			if(Global.playerID != "-1") {
				if(gameObject.name == "Amigos")
				{
					Debug.Log("Top10 Amigos");
					if(RankingBD.IsInputAllowed)
					{
						RankingBD.ranking_top10 = false;
						RankingBD.ranking_geral_amigos = true;
						RankingBD.ranking_geral = false;
						RankingBD.isUpdateRequired = true;
					}
					
					RankingBD.IsInputAllowed = false;
				}
				if(gameObject.name == "Geral")
				{
					Debug.Log("Top10 a partir da posicao do player");
					if(RankingBD.IsInputAllowed)
					{
						RankingBD.ranking_top10 = false;
						RankingBD.ranking_geral_amigos = false;
						RankingBD.ranking_geral = true;
						RankingBD.isUpdateRequired = true;
					}
					
					RankingBD.IsInputAllowed = false;
				}
			}
		}
		
		//Menu Option
		if(Global.sceneControl == "MenuOptions")						
		{	
			// Only sets Global.disconnectFromFB; the scene does not change.
			if(gameObject.name == "Disconnect")
				Global.disconnectFromFB = true;
			
			if(gameObject.name == "Credits")
			{
				Global.sceneControl = "Credits";
				ResetLoads();
				loadCredits = true;				
			}	
			
			if(gameObject.name == "Voltar")
			{
				Global.sceneControl = "Menu";
				ResetLoads();
				loadMenu = true;	
			}
		}
		if(Global.sceneControl == "ResultsDisplay")						
		{	
			if(gameObject.name == "02 - menu")
			{
				Global.sceneControl = "Menu";
				ResetLoads();
				loadMenu = true;				
			}	
			
			// If provaNumber is not 1, 2 or 3, continuar does nothing: ResetLoads is not called
			// and no flag is set.
			if(gameObject.name == "03 - continuar")
			{
				if(Global.provaNumber == 1)
				{
					ResetLoads();
					loadLoading_Dalrevan = true;				
				}
				else if(Global.provaNumber == 2)
				{
					ResetLoads();
					loadLoading_Paleteada = true;					
				}
				else if(Global.provaNumber == 3)
				{
					ResetLoads();
					loadPremio = true;					
				}
			}
		}
		
		// Ends the coroutine. Every path that doesn't wait for narration finishes without
		// yielding.
		yield break;	
	}

	/// <summary>
	/// Every flag goes through the same steps, so adding a scene means adding its flag here, in the
	/// field list and in ResetLoads. GetStreamProgressForLevel gives a value from 0 to 1. Anything
	/// below 1 is published as a truncated whole percentage, so 0.374 becomes 37.
	/// </summary>
	public virtual void Update()
	{
		if(loadSelectGame)
			if(Application.GetStreamProgressForLevel("SelectGame") == 1)
			{
				// The flag is cleared before loading, so the next frame does not start the same
				// load again.
				loadSelectGame = false;
				Instantiate(waitScreen);
				
				// Empty replaces the current scene and the target is then added to it, with the
				// wait screen created just before. UnloadUnusedAssets then frees assets that are
				// no longer referenced.
				Application.LoadLevel("Empty");					
				Application.LoadLevelAdditive("SelectGame");

				Resources.UnloadUnusedAssets();				
			}
			else
				Global.percentageLoaded = (int)(Application.GetStreamProgressForLevel("SelectGame") * 100);
		
		if(loadMenu)		
			if(Application.GetStreamProgressForLevel("Menu") == 1)
			{
				loadMenu = false;
				Instantiate(waitScreen);
				
				Application.LoadLevel("Empty");					
				Application.LoadLevelAdditive("Menu");
				
				Resources.UnloadUnusedAssets();				
			}
			else
				Global.percentageLoaded = (int)(Application.GetStreamProgressForLevel("Menu") * 100);
		
		if(loadCredits)		
			if(Application.GetStreamProgressForLevel("Credits") == 1)
			{
				loadCredits = false;
				Instantiate(waitScreen);
				
				Application.LoadLevel("Empty");					
				Application.LoadLevelAdditive("Credits");
				
				Resources.UnloadUnusedAssets();				
			}
			else
				Global.percentageLoaded = (int)(Application.GetStreamProgressForLevel("Credits") * 100);
		
		// The level polled and loaded here is Loading_Custom, the same value the Menu's custom
		// button writes to Global.sceneControl.
		if(loadCustom)	
			if(Application.GetStreamProgressForLevel("Loading_Custom") == 1)
			{
				loadCustom = false;
				Instantiate(waitScreen);
				
				Application.LoadLevel("Empty");					
				Application.LoadLevelAdditive("Loading_Custom");
				
				Resources.UnloadUnusedAssets();				
			}
			else
				Global.percentageLoaded = (int)(Application.GetStreamProgressForLevel("Loading_Custom") * 100);
		

		//Ranking
		if(loadMenuRanking)
			if(Application.GetStreamProgressForLevel("MenuRanking") == 1)
			{
				loadMenuRanking = false;
				Instantiate(waitScreen);
				
				Application.LoadLevel("Empty");					
				Application.LoadLevelAdditive("MenuRanking");
				
				Resources.UnloadUnusedAssets();				
			}
			else
				Global.percentageLoaded = (int)(Application.GetStreamProgressForLevel("MenuRanking") * 100);
		
		//Options
		if(loadMenuOptions)
			if(Application.GetStreamProgressForLevel("MenuOptions") == 1)
			{
				loadMenuOptions = false;
				Instantiate(waitScreen);
				
				Application.LoadLevel("Empty");					
				Application.LoadLevelAdditive("MenuOptions");
				
				Resources.UnloadUnusedAssets();				
			}
			else
				Global.percentageLoaded = (int)(Application.GetStreamProgressForLevel("MenuOptions") * 100);	
		
		//ResultsDisplay
		if(loadResultsDisplay)
			if(Application.GetStreamProgressForLevel("ResultsDisplay") == 1)
			{
				loadResultsDisplay = false;
				Instantiate(waitScreen);
				
				Application.LoadLevel("Empty");					
				Application.LoadLevelAdditive("ResultsDisplay");
				
				Resources.UnloadUnusedAssets();				
			}
			else
				Global.percentageLoaded = (int)(Application.GetStreamProgressForLevel("ResultsDisplay") * 100);
		
		//Mangueira
		if(loadMangueira)
			if(Application.GetStreamProgressForLevel("Mangueira") == 1)
			{
				loadMangueira = false;
				Instantiate(waitScreen);
				
				Application.LoadLevel("Empty");					
				Application.LoadLevelAdditive("Mangueira");
				
				Resources.UnloadUnusedAssets();				
			}
			else
				Global.percentageLoaded = (int)(Application.GetStreamProgressForLevel("Mangueira") * 100);		
		
		//Dalrevan
		if(loadDalrevan)
			if(Application.GetStreamProgressForLevel("Dalrevan") == 1)
			{
				loadDalrevan = false;
				Instantiate(waitScreen);
				
				Application.LoadLevel("Empty");					
				Application.LoadLevelAdditive("Dalrevan");
				
				Resources.UnloadUnusedAssets();				
			}
			else
				Global.percentageLoaded = (int)(Application.GetStreamProgressForLevel("Dalrevan") * 100);	
		
		
		//Paleteada
		if(loadPaleteada)
			if(Application.GetStreamProgressForLevel("Paleteada") == 1)
			{
				loadPaleteada = false;
				Instantiate(waitScreen);
				
				Application.LoadLevel("Empty");					
				Application.LoadLevelAdditive("Paleteada");
				
				Resources.UnloadUnusedAssets();				
			}
			else
				Global.percentageLoaded = (int)(Application.GetStreamProgressForLevel("Paleteada") * 100);	
		
		//Loading Competicao
		if(loadLoading_Competicao)
			if(Application.GetStreamProgressForLevel("Loading_Competicao") == 1)
			{
				loadLoading_Competicao = false;
				Instantiate(waitScreen);
				
				Application.LoadLevel("Empty");					
				Application.LoadLevelAdditive("Loading_Competicao");
				
				Resources.UnloadUnusedAssets();				
			}
			else
				Global.percentageLoaded = (int)(Application.GetStreamProgressForLevel("Loading_Competicao") * 100);	
		
		//Loading Mangueira
		if(loadLoading_Mangueira)
			if(Application.GetStreamProgressForLevel("Loading_Mangueira") == 1)
			{
				loadLoading_Mangueira = false;
				Instantiate(waitScreen);
				
				Application.LoadLevel("Empty");					
				Application.LoadLevelAdditive("Loading_Mangueira");
				
				Resources.UnloadUnusedAssets();				
			}
			else
				Global.percentageLoaded = (int)(Application.GetStreamProgressForLevel("Loading_Mangueira") * 100);	
		
		//Loading Dalrevan
		if(loadLoading_Dalrevan)
			if(Application.GetStreamProgressForLevel("Loading_Dalrevan") == 1)
			{
				loadLoading_Dalrevan = false;
				Instantiate(waitScreen);
				
				Application.LoadLevel("Empty");					
				Application.LoadLevelAdditive("Loading_Dalrevan");
				
				Resources.UnloadUnusedAssets();				
			}
			else
				Global.percentageLoaded = (int)(Application.GetStreamProgressForLevel("Loading_Dalrevan") * 100);	
		
		//Loading Paleteada
		if(loadLoading_Paleteada)
			if(Application.GetStreamProgressForLevel("Loading_Paleteada") == 1)
			{
				loadLoading_Paleteada = false;
				Instantiate(waitScreen);
				
				Application.LoadLevel("Empty");					
				Application.LoadLevelAdditive("Loading_Paleteada");
				
				Resources.UnloadUnusedAssets();				
			}
			else
				Global.percentageLoaded = (int)(Application.GetStreamProgressForLevel("Loading_Paleteada") * 100);
		
		//Premio
		if(loadPremio)
			if(Application.GetStreamProgressForLevel("Premio") == 1)
			{
				loadPremio = false;
				Instantiate(waitScreen);
				
				Application.LoadLevel("Empty");					
				Application.LoadLevelAdditive("Premio");
				
				Resources.UnloadUnusedAssets();				
			}
			else
				Global.percentageLoaded = (int)(Application.GetStreamProgressForLevel("Premio") * 100);
	}
	
	/// <summary>
	/// Custom: the index of a part's next material, the first again past the last, saved under
	/// the key its textures script reads.
	/// </summary>
	public virtual int NextMaterial(string key, int index, Material[] materials)
	{
		// Worked wrap: index 4 with 5 materials gives 0. An empty array makes the modulo divide by
		// zero and throw before anything is saved.
		index = (index + 1) % materials.Length;
		PlayerPrefs.SetInt(key, index);
		return index;
	}
	
	/// <summary>
	/// Clears all fifteen load flags. Every navigation branch in OnClick calls this before setting
	/// its own flag, which keeps at most one load pending at a time.
	/// </summary>
	public virtual void ResetLoads()
	{
		loadSelectGame = false;
		loadMenu = false;
		loadMenuRanking = false;
		loadMenuOptions = false;
		loadCredits = false;
		loadCustom = false;
		loadResultsDisplay = false;
		loadDalrevan = false;
		loadMangueira = false;
		loadPaleteada = false;
		loadLoading_Competicao = false;
		loadLoading_Mangueira = false;
		loadLoading_Dalrevan = false;
		loadLoading_Paleteada = false;
		loadPremio = false;
	}
}
