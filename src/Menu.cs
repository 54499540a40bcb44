/*
 * Drives the menu scene. On start it resets the Global game-state flags, spawns the menu sound
 * only while Global.isMenuSound is unset, and restores normal time scale. Update can spawn one of
 * six image prefabs.
 */
using UnityEngine;

[System.Serializable]
public class Menu : MonoBehaviour
{
		private string selectedButton = "menu";
		public Transform menuSound;
		public Transform menu;
		public Transform supra;
		public Transform ipiranga;
		public Transform banrisul;
		public Transform masseyFerguson;
		public Transform schin;
		public Transform vivo;
		
		public int rand;
		public bool randOncePerScene = true ;

		void Start ()
		{
				Global.sceneControl = "Menu";
				Global.isPlayingCompeticao = false;
				Global.provaNumber = 0;
				Global.inGame = false;
				
				if( !Global.isMenuSound){
					Global.isMenuSound = true;
					Instantiate(menuSound);
				}
				
				Time.timeScale = 1;	
		}
		
		void Update ()
		{
				// randOncePerScene starts true, so this branch runs only after something sets it
				// false, and then only once; Range(1,7) yields 1 to 6, one value per case.
				if( randOncePerScene == false) {
					randOncePerScene = true;
					rand = Random.Range(1,7);
					HabilitaImg();
				}
		}
		
		public void HabilitaImg ()
		{
			switch (rand) {
			case 1:
				Instantiate (supra);
				break;
					
			case 2:
				Instantiate (ipiranga);
				break;
					
			case 3:
				Instantiate (banrisul);
				break;

			case 4:
				Instantiate (masseyFerguson);
				break;

			case 5:
				Instantiate (schin);
				break;

			case 6:
				Instantiate (vivo);
				break;
			}
		}
		
}
