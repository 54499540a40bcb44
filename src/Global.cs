using UnityEngine;
using System.Collections;

/// <summary>
/// Game state shared by every scene. All members are static, so they live for the whole run and
/// survive scene loads; nothing needs to be placed in a scene for them.
/// </summary>
[System.Serializable]
public class Global : MonoBehaviour
{
	//Cena atual: each scene's script writes its own name; onClickControl routes clicks by it
	[System.NonSerialized] public static string sceneControl = string.Empty;
	
	//Opcoes (the Options checkboxes); all allowed at start
	[System.NonSerialized] public static bool isSoundFXAllowed = true;
	[System.NonSerialized] public static bool isMusicAllowed = true;
	[System.NonSerialized] public static bool isNarracaoAllowed = true;
	[System.NonSerialized] public static bool isMusicON;
	[System.NonSerialized] public static bool isMenuSound;
	
	//Fluxo de jogo
	[System.NonSerialized] public static bool isPlayerAllowed;
	[System.NonSerialized] public static bool inGame;
	[System.NonSerialized] public static bool inputDone;
	[System.NonSerialized] public static bool backButtonPressed;
	[System.NonSerialized] public static bool toggleGUI;
	[System.NonSerialized] public static int percentageLoaded;
	
	//Facebook / ranking server
	// The Title pop-up asks once per start; answering it clears this flag.
	[System.NonSerialized] public static bool isPopUpFbAllowed = true;
	// "yes" or "no" once the pop-up is answered.
	[System.NonSerialized] public static string userFbInput = string.Empty;
	// "-1" while signed out.
	[System.NonSerialized] public static string playerID = "-1";
	// Comma-separated uids of the player's friends.
	[System.NonSerialized] public static string playerFriendsFull = string.Empty;
	[System.NonSerialized] public static bool disconnectFromFB;
	[System.NonSerialized] public static string accessURL = "http://localhost:8085/";
	
	//Custom: the chosen material index of each part and the horse's name
	[System.NonSerialized] public static int horseTexture;
	[System.NonSerialized] public static int gineteTexture;
	[System.NonSerialized] public static int selariaTexture;
	[System.NonSerialized] public static int kitTexture;
	[System.NonSerialized] public static string animalPlayerName = string.Empty;
	
	//Competicao: 0 before the first event, then 1 Mangueira, 2 Dalrevan, 3 Paleteada, 4 Premio
	[System.NonSerialized] public static bool isPlayingCompeticao;
	[System.NonSerialized] public static int provaNumber;
	
	//Pontos do jogador
	[System.NonSerialized] public static float pontosMangueira;
	[System.NonSerialized] public static float pontosDalrevan;
	[System.NonSerialized] public static float pontosPaleteada;
	[System.NonSerialized] public static float pontosIntermediario;
	[System.NonSerialized] public static float pontosTotal;
	
	//Bots (filled by Loading_Competicao)
	[System.NonSerialized] public static string bot1nome = string.Empty;
	[System.NonSerialized] public static string bot1animal = string.Empty;
	[System.NonSerialized] public static float bot1pontosMangueira;
	[System.NonSerialized] public static float bot1pontosDalrevan;
	[System.NonSerialized] public static float bot1pontosPaleteada;
	[System.NonSerialized] public static float bot1pontosIntermediario;
	[System.NonSerialized] public static float bot1pontosGeral;
	
	[System.NonSerialized] public static string bot2nome = string.Empty;
	[System.NonSerialized] public static string bot2animal = string.Empty;
	[System.NonSerialized] public static float bot2pontosMangueira;
	[System.NonSerialized] public static float bot2pontosDalrevan;
	[System.NonSerialized] public static float bot2pontosPaleteada;
	[System.NonSerialized] public static float bot2pontosIntermediario;
	[System.NonSerialized] public static float bot2pontosGeral;
	
	[System.NonSerialized] public static string bot3nome = string.Empty;
	[System.NonSerialized] public static string bot3animal = string.Empty;
	[System.NonSerialized] public static float bot3pontosMangueira;
	[System.NonSerialized] public static float bot3pontosDalrevan;
	[System.NonSerialized] public static float bot3pontosPaleteada;
	[System.NonSerialized] public static float bot3pontosIntermediario;
	[System.NonSerialized] public static float bot3pontosGeral;
	
	[System.NonSerialized] public static string bot4nome = string.Empty;
	[System.NonSerialized] public static string bot4animal = string.Empty;
	[System.NonSerialized] public static float bot4pontosMangueira;
	[System.NonSerialized] public static float bot4pontosDalrevan;
	[System.NonSerialized] public static float bot4pontosPaleteada;
	[System.NonSerialized] public static float bot4pontosIntermediario;
	[System.NonSerialized] public static float bot4pontosGeral;
	
	[System.NonSerialized] public static string bot5nome = string.Empty;
	[System.NonSerialized] public static string bot5animal = string.Empty;
	[System.NonSerialized] public static float bot5pontosMangueira;
	[System.NonSerialized] public static float bot5pontosDalrevan;
	[System.NonSerialized] public static float bot5pontosPaleteada;
	[System.NonSerialized] public static float bot5pontosIntermediario;
	[System.NonSerialized] public static float bot5pontosGeral;
	
	[System.NonSerialized] public static string bot6nome = string.Empty;
	[System.NonSerialized] public static string bot6animal = string.Empty;
	[System.NonSerialized] public static float bot6pontosMangueira;
	[System.NonSerialized] public static float bot6pontosDalrevan;
	[System.NonSerialized] public static float bot6pontosPaleteada;
	[System.NonSerialized] public static float bot6pontosIntermediario;
	[System.NonSerialized] public static float bot6pontosGeral;
	
	[System.NonSerialized] public static string bot7nome = string.Empty;
	[System.NonSerialized] public static string bot7animal = string.Empty;
	[System.NonSerialized] public static float bot7pontosMangueira;
	[System.NonSerialized] public static float bot7pontosDalrevan;
	[System.NonSerialized] public static float bot7pontosPaleteada;
	[System.NonSerialized] public static float bot7pontosIntermediario;
	[System.NonSerialized] public static float bot7pontosGeral;
	
	//Podio (filled by ResultsDisplay, shown by Premio)
	[System.NonSerialized] public static string ginete1lugar = string.Empty;
	[System.NonSerialized] public static string animal1lugar = string.Empty;
	[System.NonSerialized] public static string ginete2lugar = string.Empty;
	[System.NonSerialized] public static string animal2lugar = string.Empty;
	[System.NonSerialized] public static string ginete3lugar = string.Empty;
	[System.NonSerialized] public static string animal3lugar = string.Empty;
}
