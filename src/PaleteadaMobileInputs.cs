/*
 * Turns touch and swipe callbacks into static flags and counters, gated by Paleteada's phase and
 * game-over state. A touch start counts a press in phases 3 and 10 and picks a side in the guide
 * phases, a touch up clears the side, and a swipe up in the guide phases sets boost.
 */
using UnityEngine;

public class PaleteadaMobileInputs : MonoBehaviour {

	static public bool swipeOk;
	static public bool swipeUp;
	static public bool swipeDown;
	static public bool swipeLeft;
	static public bool swipeRight;
	static public bool inputRight;
	static public bool inputLeft;
	static public bool boost;
	/// <summary>
	/// Adds 1 or subtracts 1 on each side touch, so repeated touches push it past 1 until a touch
	/// up or a middle touch zeroes it.
	/// </summary>
	static public float directionInput;

	public void On_SwipeEnd(Gesture gesture) {
		
		var angle = gesture.GetSwipeOrDragAngle();

		if(Paleteada.isGameOver == false && Paleteada.isKeyAllowed){
			// These direction flags are only set here, never cleared, and only while isKeyAllowed
			// is true and the game is not over.
			if(gesture.swipe.ToString() == "Up"){
				swipeUp = true;
			}
			
			if(gesture.swipe.ToString() == "Down"){
				swipeDown = true;
			}
			
			if(gesture.swipe.ToString() == "Left"){
				swipeLeft = true;
			}
			
			if(gesture.swipe.ToString() == "Right"){
				swipeRight = true;
			}
		}
		
		// Boost skips the game-over check.
		if(Paleteada.fase == 2 || 
		   Paleteada.fase == 5 ||
		   Paleteada.fase == 9 ||
		   Paleteada.fase == 12){
			if(gesture.swipe.ToString() == "Up"){
				boost = true;
				HorseBehaviorPaleteada.boostOnce = false;
			}
		}
		
	}
	
	public void On_Swipe(Gesture gesture) {
		
	}
	
	// A finger has just touched the screen
	public void On_TouchStart(Gesture gesture) {
		
		if(Paleteada.isGameOver == false){
			if(Paleteada.isPaleteada1Allowed){
				Paleteada.spaceQtd1 += 1;
			}
			if(Paleteada.isPaleteada2Allowed){
				Paleteada.spaceQtd2 += 1;
			}
			
			if(Paleteada.fase == 2 || 
			   Paleteada.fase == 5 ||
			   Paleteada.fase == 9 ||
			   Paleteada.fase == 12){
				
				// Right 40% steers right, left 40% left, middle 20% clears; on a 1000-pixel-wide
				// screen that means x above 600 or below 400.
				if(gesture.position.x > Screen.width*0.6f){
					Debug.Log("Direita");
					inputRight = true;
					directionInput += 1;
				}else if(gesture.position.x < Screen.width*0.4f){
					Debug.Log("Esquerda");
					inputLeft = true;
					directionInput -= 1;
				}else{
					inputRight = false;
					inputLeft = false;
					directionInput = 0;
				}
			}
		} 
	}	
	
	public void On_TouchUp(Gesture gesture) {
		
		
		if(Paleteada.isGameOver == false){
			inputRight = false;
			inputLeft = false;
			directionInput = 0;
		}
	}
}
