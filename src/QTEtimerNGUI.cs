/*
 * Mirrors QTEtimer.timer on the progress slider and moves this object to z 0 while a key is
 * allowed and to z -10 otherwise. Start parks it at z -10.
 */
using UnityEngine;

[System.Serializable]
public class QTEtimerNGUI : MonoBehaviour
{	
	
	public UISlider slider;
	
	private static void SetZ (Transform target, float z){
		Vector3 position = target.position;
		position.z = z;
		target.position = position;
	}
	 
	public void  Start (){
		SetZ(transform, -10);
		slider = gameObject.GetComponent(typeof(UISlider)) as UISlider;
        slider = GameObject.Find("Progress Bar").GetComponent(typeof(UISlider)) as UISlider;
	}
	
	public void  Update (){
	if(!Paleteada.isGameOver)
	{
	
	if(Paleteada.isKeyAllowed)
	slider.sliderValue = QTEtimer.timer/2;
	
	if(Paleteada.isGameOver || Paleteada.showScore) SetZ(transform, -10);
	
	if(Paleteada.isKeyAllowed) 
	SetZ(transform, 0);
	else 
	SetZ(transform, -10);
	}
}
}
