/*
 * Shows the horse's speed on the bar named Velocity Bar, starting from Dalrevan.horseSpeed, and
 * moves this object to z 10 once the game is over or the score is shown.
 */
using UnityEngine;

[System.Serializable]
public class HUDvelocidade : MonoBehaviour {
	
	[System.NonSerialized]
	public static int power;
	
	public UISlider slider;
	public float minSpeed;
	public float maxSpeed;
	
	public virtual void Start () {
		
		Vector3 position = transform.position;
		position.z=0;
		transform.position = position;
		
		slider = gameObject.GetComponent<UISlider>();
		maxSpeed = Dalrevan.horseSpeed;
		
		slider = GameObject.Find("Velocity Bar").GetComponent<UISlider>();
		slider.sliderValue = maxSpeed;
		
	}
	
	public virtual void Update () {
		
		// The speed is scaled down by ten, so a moveSpeed of 5 gives a slider value of 0.5.
		slider.sliderValue=HorseBehaviorDalrevan.moveSpeed/10;
		
		
	}
	
	public virtual void LateUpdate () {
		
		if(Dalrevan.isGameOver||Dalrevan.showScore){
			Vector3 position = transform.position;
			position.z=10;
			transform.position = position;
		}
		
	}
	
}
