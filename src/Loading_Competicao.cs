/*
 * Sets up a competition run. On start it marks the competition as active, leaves
 * Global.provaNumber at 0 and fills the static Global fields with seven computer opponents. Each
 * opponent gets a name, an animal, three event scores and two truncated averages, and the player's
 * scores are zeroed the same way. On each later frame it waits until the first event's loading
 * scene has fully streamed and input has been flagged. It then spawns the wait screen and loads
 * that scene.
 */
using UnityEngine;

[System.Serializable]
public class Loading_Competicao : MonoBehaviour
{		
	/// <summary>
	/// Prefab spawned just before the next scene is loaded.
	/// </summary>
	public Transform waitScreen;
		
	void Start ()
	{
		// MenuSound compares Global.sceneControl with this exact string to switch to its loading
		// sound, so the text must match.
		Global.sceneControl = "Loading_Competicao";		
		Global.isPlayingCompeticao = true;
		Global.provaNumber = 1;
		// provaNumber ends at 0 here, which is the only value for which RandomizaBots does any
		// work, so the call below always generates bots.
		Global.provaNumber = 0;
		RandomizaBots();
	}

	void Update ()
	{
			// GetStreamProgressForLevel returns 1 once the level's data is fully available, and
			// inputDone must also be true; the flag is cleared before loading so the load is not
			// started again on a later frame.
			if( Application.GetStreamProgressForLevel("Loading_Mangueira") == 1  && Global.inputDone == true) {
				Global.inputDone = false;
				Instantiate(waitScreen);
				Application.LoadLevel("Loading_Mangueira");
		}
	}
	
	/// <summary>
	/// Generates all seven bots in one pass and resets the player's totals; nothing happens unless
	/// provaNumber is 0.
	/// </summary>
	void RandomizaBots()
	{
		// Random.Range with int arguments excludes the upper bound, so bot 1 draws name 1 or 2,
		// bot 2 name 3 or 4, and so on up to bot 7 with 13 or 14; the pairs never overlap, so no
		// two bots share a name.
		if (Global.provaNumber == 0) {
			//BOT 1
			Global.bot1nome = RandomName(Random.Range(1, 3)); 
			Global.bot1animal = "Perito de la Telura";
			// The argument is the difficulty level and equals the bot number, so bot 1 gets the
			// highest score band and bot 7 the lowest.
			Global.bot1pontosMangueira = RandomPontos(1);
			Global.bot1pontosDalrevan = RandomPontos(1);	
			Global.bot1pontosPaleteada = RandomPontos(1);
			// The intermediate score averages only the first two events; multiplying by 1000,
			// flooring and dividing truncates it to three decimals, e.g. 19.25 and 18.5 average to
			// 18.875, which stays 18.875.
			Global.bot1pontosIntermediario = MediaPontosIntermediario(Global.bot1pontosMangueira, Global.bot1pontosDalrevan);
			Global.bot1pontosIntermediario = Mathf.Floor(Global.bot1pontosIntermediario * 1000) / 1000;
			// The overall score averages all three events and is truncated the same way: 18.5,
			// 19.0 and 19.6 average to 19.0333…, which becomes 19.033.
			Global.bot1pontosGeral = MediaPontos(Global.bot1pontosMangueira, Global.bot1pontosDalrevan, Global.bot1pontosPaleteada); 
			Global.bot1pontosGeral = Mathf.Floor(Global.bot1pontosGeral * 1000) / 1000;
	
			//BOT 2							
			Global.bot2nome = RandomName(Random.Range(3, 5)); 
			Global.bot2animal = "Faceiro do Querer";
			Global.bot2pontosMangueira = RandomPontos(2);
			Global.bot2pontosDalrevan = RandomPontos(2);	
			Global.bot2pontosPaleteada = RandomPontos(2);
			Global.bot2pontosIntermediario = MediaPontosIntermediario(Global.bot2pontosMangueira, Global.bot2pontosDalrevan);
			Global.bot2pontosIntermediario = Mathf.Floor(Global.bot2pontosIntermediario * 1000) / 1000;
			Global.bot2pontosGeral = MediaPontos(Global.bot2pontosMangueira, Global.bot2pontosDalrevan, Global.bot2pontosPaleteada); 
			Global.bot2pontosGeral = Mathf.Floor(Global.bot2pontosGeral * 1000) / 1000;

			//BOT 3
			Global.bot3nome = RandomName(Random.Range(5, 7)); 
			Global.bot3animal = "Entrevero de la Cantera";
			Global.bot3pontosMangueira = RandomPontos(3);
			Global.bot3pontosDalrevan = RandomPontos(3);	
			Global.bot3pontosPaleteada = RandomPontos(3);
			Global.bot3pontosIntermediario = MediaPontosIntermediario(Global.bot3pontosMangueira, Global.bot3pontosDalrevan);
			Global.bot3pontosIntermediario = Mathf.Floor(Global.bot3pontosIntermediario * 1000) / 1000;
			Global.bot3pontosGeral = MediaPontos(Global.bot3pontosMangueira, Global.bot3pontosDalrevan, Global.bot3pontosPaleteada); 
			Global.bot3pontosGeral = Mathf.Floor(Global.bot3pontosGeral * 1000) / 1000;
		
			//BOT 4
			Global.bot4nome = RandomName(Random.Range(7, 9)); 
			Global.bot4animal = "Sabiá de Santa Tereza";
			Global.bot4pontosMangueira = RandomPontos(4);
			Global.bot4pontosDalrevan = RandomPontos(4);	
			Global.bot4pontosPaleteada = RandomPontos(4);
			Global.bot4pontosIntermediario = MediaPontosIntermediario(Global.bot4pontosMangueira, Global.bot4pontosDalrevan);
			Global.bot4pontosIntermediario = Mathf.Floor(Global.bot4pontosIntermediario * 1000) / 1000;
			Global.bot4pontosGeral = MediaPontos(Global.bot4pontosMangueira, Global.bot4pontosDalrevan, Global.bot4pontosPaleteada); 
			Global.bot4pontosGeral = Mathf.Floor(Global.bot4pontosGeral * 1000) / 1000;
		
			//BOT 5
			Global.bot5nome = RandomName(Random.Range(9, 11)); 
			Global.bot5animal = "Xiru WO";
			Global.bot5pontosMangueira = RandomPontos(5);
			Global.bot5pontosDalrevan = RandomPontos(5);	
			Global.bot5pontosPaleteada = RandomPontos(5);
			Global.bot5pontosIntermediario = MediaPontosIntermediario(Global.bot5pontosMangueira, Global.bot5pontosDalrevan);
			Global.bot5pontosIntermediario = Mathf.Floor(Global.bot5pontosIntermediario * 1000) / 1000;		
			Global.bot5pontosGeral = MediaPontos(Global.bot5pontosMangueira, Global.bot5pontosDalrevan, Global.bot5pontosPaleteada); 
			Global.bot5pontosGeral = Mathf.Floor(Global.bot5pontosGeral * 1000) / 1000;
		
			//BOT 6
			Global.bot6nome = RandomName(Random.Range(11, 13)); 
			Global.bot6animal = "Missioneiro do Bom Trevo";
			Global.bot6pontosMangueira = RandomPontos(6);
			Global.bot6pontosDalrevan = RandomPontos(6);	
			Global.bot6pontosPaleteada = RandomPontos(6);
			Global.bot6pontosIntermediario = MediaPontosIntermediario(Global.bot6pontosMangueira, Global.bot6pontosDalrevan);
			Global.bot6pontosIntermediario = Mathf.Floor(Global.bot6pontosIntermediario * 1000) / 1000;
			Global.bot6pontosGeral = MediaPontos(Global.bot6pontosMangueira, Global.bot6pontosDalrevan, Global.bot6pontosPaleteada); 
			Global.bot6pontosGeral = Mathf.Floor(Global.bot6pontosGeral * 1000) / 1000;
		
			//BOT 7
			Global.bot7nome = RandomName(Random.Range(13, 15)); 
			Global.bot7animal = "Minuano dos 7 Ouros";
			Global.bot7pontosMangueira = RandomPontos(7);
			Global.bot7pontosDalrevan = RandomPontos(7);	
			Global.bot7pontosPaleteada = RandomPontos(7);
			Global.bot7pontosIntermediario = MediaPontosIntermediario(Global.bot7pontosMangueira, Global.bot7pontosDalrevan);
			Global.bot7pontosIntermediario = Mathf.Floor(Global.bot7pontosIntermediario * 1000) / 1000;
			Global.bot7pontosGeral = MediaPontos(Global.bot7pontosMangueira, Global.bot7pontosDalrevan, Global.bot7pontosPaleteada); 
			Global.bot7pontosGeral = Mathf.Floor(Global.bot7pontosGeral * 1000) / 1000;
		
			//PLAYER
			Global.pontosMangueira = 0;
			Global.pontosDalrevan = 0;
			Global.pontosPaleteada = 0;
			Global.pontosIntermediario = MediaPontosIntermediario(Global.pontosMangueira, Global.pontosDalrevan);
			Global.pontosIntermediario = Mathf.Floor(Global.pontosIntermediario * 1000) / 1000;
			Global.pontosTotal = MediaPontos(Global.pontosMangueira, Global.pontosDalrevan, Global.pontosPaleteada); 
			Global.pontosTotal = Mathf.Floor(Global.pontosTotal * 1000) / 1000;
			Debug.Log("fim");
		} // If Provanumber 0		
	}

		
	/// <summary>
	/// Maps 1 to 14 to a fixed name; any other value is logged and yields null.
	/// </summary>
	string RandomName (int randName)
	{
		int n = randName;
		
		switch (n)
		{
			case 1:
				return "Bento Arruda";
			case 2:
				return "Caio Moreira";
			case 3:
				return "Otávio Lemos";
			case 4:
				return "Rui Pacheco";
			case 5:
				return "Sérgio Tavares";
			case 6:
				return "Hugo Quintana";
			case 7:
				return "Álvaro Nunes";
			case 8:
				return "Ivo Rezende";
			case 9:
				return "Gilberto Saraiva";
			case 10:
				return "Lauro Meireles";
			case 11:
				return "Nestor Galvão";
			case 12:
				return "Plínio Cordeiro";
			case 13:
				return "Heitor Bastos";
			case 14:
				return "Vicente Amaral";	
				
			default:
				Debug.Log("RandomName fora do range");
				return null;
		}
	}
	
	string RandomAnimal () 
	{
		int rand4 = Random.Range(1,6);
		int n = rand4;
		
		switch (n)
		{
			case 1:
				return "randomAnimal 1";
			case 2:
				return "randomAnimal 2";
			case 3:
				return "randomAnimal 3";
			case 4:
				return "randomAnimal 4";
			case 5:
				return "randomAnimal 5";
			default:
				Debug.Log("RandomAnimal fora do range");
				return null;
		}
	}
	
	/// <summary>
	/// Plain mean of three scores with no rounding; callers truncate the result afterwards.
	/// </summary>
	float MediaPontos(float p1, float p2, float p3)
	{
		float result;
		result = (p1 + p2 + p3)/3;
		return result;	
	}
	
	/// <summary>
	/// Plain mean of two scores, also untruncated.
	/// </summary>
	float MediaPontosIntermediario(float p1, float p2)
	{
		float result;
		result = (p1 + p2)/2;
		return result;	
	}
	
	/// <summary>
	/// Picks a score band by difficulty level, draws a float in it and truncates to two decimals,
	/// e.g. 18.4567 becomes 1845.67, floors to 1845 and returns 18.45; float Random.Range includes
	/// both ends, so level 1 can return 20.00.
	/// </summary>
	float RandomPontos (float nivelDificuladade) 
	{
		float random = 0;
		// The float level is cast to int, which truncates, so 1.9 falls into case 1.
		int n = (int)nivelDificuladade;
		
		switch (n)
		{
			// The int 18 is promoted to float, so the float overload is used just as in the other
			// cases.
			case 1:
				random = Mathf.Floor(Random.Range(18, 20f)* 100) / 100;
				return random;
			case 2:
				random = Mathf.Floor(Random.Range(16f, 18f)* 100) / 100;
				return random;
			case 3:
				random = Mathf.Floor(Random.Range(15f, 18f)* 100) / 100;
				return random;
			case 4:
				random = Mathf.Floor(Random.Range(12f, 16f)* 100) / 100;
				return random;
			case 5:
				random = Mathf.Floor(Random.Range(10f, 12f)* 100) / 100;
				return random;
			case 6:
				random = Mathf.Floor(Random.Range(8f, 10f)* 100) / 100;
				return random;
			case 7:
				random = Mathf.Floor(Random.Range(6, 10f)* 100) / 100;
				return random;
			// Levels outside 1 to 7 are logged and score 0.
			default:
				Debug.Log ("Não tenho esse nível de Dificuldade: " + nivelDificuladade);
				return 0;
		}
	}
}
