/*
 * Shows this object's renderer only while Paleteada.fase is 2, 5, 9 or 12, checked every frame.
 */
using UnityEngine;

[System.Serializable]
public class ControlArea : MonoBehaviour {

	void  Start () {
		renderer.enabled = false;
	}
	
	void  Update () {
		if(Paleteada.fase == 2){
			renderer.enabled = true;
		}else if(Paleteada.fase == 5){
			renderer.enabled = true;
		}else if(Paleteada.fase == 9){
			renderer.enabled = true;
		}else if(Paleteada.fase == 12){
			renderer.enabled = true;
		}else{
			renderer.enabled = false;
		}
	}
}
