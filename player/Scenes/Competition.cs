// The competition's own scenes: Loading_Competicao (draws the seven bots; a touch goes on to
// Loading_Mangueira) and ResultsDisplay (the standings after each event, then on or back to Menu).
using UnityEngine;

namespace Player.Scenes
{
	static class Competition
	{
		[Scene("Loading_Competicao")]
		static void LoadingCompeticao()
		{
			GameObject go = Build.Obj("Loading_Competicao");
			go.Add<GUITexture>().texture = Build.Tex("loading_competicao");
			go.Add<Loading_Competicao>().waitScreen = Build.WaitScreen();
			Build.Obj("TouchMenus").Add<TouchMenus>();
		}

		/// <summary>One row per place (1 = first): rider, horse and points, as ResultsDisplay looks them up.</summary>
		[Scene("ResultsDisplay")]
		static void ResultsDisplay()
		{
			Build.Obj("ResultsDisplay").Add<ResultsDisplay>();
			GameObject table = Build.Obj("Classificacao");
			for (int i = 1; i <= 8; i++)
			{
				Build.Label("Nome" + i, "", table).transform.localPosition = Build.V(-300, 300 - 70 * i, 0);
				Build.Label("Animal" + i, "", table).transform.localPosition = Build.V(0, 300 - 70 * i, 0);
				Build.Label("Pontos" + i, "", table).transform.localPosition = Build.V(300, 300 - 70 * i, 0);
			}
			Build.Button("02 - menu").transform.position = Build.V(-200, -320, 0);
			Build.Button("03 - continuar").transform.position = Build.V(200, -320, 0);
		}
	}
}
