// The online ranking screen: the event's name, ten rows (name, points, place) filled by RankingBD
// from the ranking server (Global.accessURL), and the buttons that pick the event and the list.
using UnityEngine;

namespace Player.Scenes
{
	public static class Ranking
	{
		[Scene("MenuRanking")]
		static void MenuRanking()
		{
			GameObject menu = Build.Obj("MenuRanking");
			menu.Add<global::MenuRanking>();
			Build.Label("01 Nome Prova", "", menu);
			GameObject table = Build.Obj("RankingBD");
			table.Add<RankingBD>();
			for (int i = 1; i <= 10; i++)
			{
				GameObject row = Build.Obj("Linha" + i, 0, 300 - 60 * i, 0, table);
				Build.Label("placePos" + i, "", row);
				Build.Label("nomePos" + i, "", row);
				Build.Label("pontosPos" + i, "", row);
			}
			foreach (string name in new[] { "ProvaBtn", "Top10", "Amigos", "Geral", "01 - voltar" })
				Build.Button(name, menu);
			Build.Cam("Camera", true, null, 0, 0, -10);
		}
	}
}
