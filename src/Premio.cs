/*
 * Runs the awards scene. On start it sets provaNumber to 4, starts the award music if allowed, and
 * finds six labels by name. Each frame it copies the three ginete and animal entries from Global
 * into those labels, and on input it returns to the menu.
 */
using UnityEngine;

[System.Serializable]
public class Premio : MonoBehaviour
{
	public AudioClip premioMusic;
	public UILabel ginete1;
	public UILabel animal1;
	public UILabel ginete2;
	public UILabel animal2;
	public UILabel ginete3;
	public UILabel animal3;
	
	public Transform waitScreen;
	
	void Start ()
	{

		Global.sceneControl = "Premio";
		Global.provaNumber = 4;
		// if is toca, nao toca
		if( Global.isMusicAllowed == true && !audio.isPlaying) {
			audio.loop = true;
			audio.volume = 1;
			audio.clip = premioMusic;
			audio.Play();
			}
		
		ginete1 = (UILabel)GameObject.Find("Ginete1").GetComponent(typeof(UILabel));
		ginete2 = (UILabel)GameObject.Find("Ginete2").GetComponent(typeof(UILabel));
		ginete3 = (UILabel)GameObject.Find("Ginete3").GetComponent(typeof(UILabel));	

		animal1 = (UILabel)GameObject.Find("Animal1").GetComponent(typeof(UILabel));
		animal2 = (UILabel)GameObject.Find("Animal2").GetComponent(typeof(UILabel));
		animal3 = (UILabel)GameObject.Find("Animal3").GetComponent(typeof(UILabel));

	}

	void Update ()
	{
		if( Global.inputDone == true) {
				Global.inputDone = false;
				// inputDone is cleared even when the menu is not yet streamed; in that case only
				// the progress is stored, e.g. 0.37 becomes 37, and a new input is needed to try
				// again.
				if (Application.GetStreamProgressForLevel("Menu") == 1 ){
					Instantiate(waitScreen);
					Application.LoadLevel("Menu");
					}
			else
				Global.percentageLoaded =  (int)(Application.GetStreamProgressForLevel("Menu") * 100);
		}
			ginete1.text = Global.ginete1lugar;
			animal1.text = Global.animal1lugar;
		
			ginete2.text = Global.ginete2lugar;
			animal2.text = Global.animal2lugar;
		
			ginete3.text = Global.ginete3lugar;
			animal3.text = Global.animal3lugar;
		
			
	}
		
		
}
