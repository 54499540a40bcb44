using UnityEngine;
using System.Collections;

/// <summary>
/// Maps EasyTouch gestures to Mangueira's input flags; HorseBehaviorMangueira reads these
/// statics, and Mangueira clears them at the start and at the end of the event.
/// </summary>
[System.Serializable]
public class MangueiraMobileInputs : MonoBehaviour {

	[System.NonSerialized] static public bool horseWalking;
	[System.NonSerialized] static public bool horseRunning;
	[System.NonSerialized] static public bool horseBackward;
	[System.NonSerialized] static public bool inputRight;
	[System.NonSerialized] static public bool inputLeft;
	[System.NonSerialized] static public bool pechadaInput;
	[System.NonSerialized] static public float directionInput;

	/// <summary>
	/// Up is a gear up: stopped to walk, walk to run. Down is a gear down: run to walk, walk to
	/// stopped, and when already stopped it asks the horse to turn around. Only while the player
	/// has control, so nothing is stored during the camera sequences.
	/// </summary>
	public void On_SwipeEnd(Gesture gesture) {
		
		if(Mangueira.isGameOver == false && Global.isPlayerAllowed){
			if(gesture.swipe.ToString() == "Up"){
				if(horseWalking == false)
					horseWalking = true;
				else
					horseRunning = true;
			}
			
			if(gesture.swipe.ToString() == "Down"){
				if(horseRunning == true)
					horseRunning = false;
				else if(horseWalking == true)
					horseWalking = false;
				else
					horseBackward = true;
			}
		}
	}
	
	// A finger has just touched the screen
	public void On_TouchStart(Gesture gesture) {
		
		// As in PaleteadaMobileInputs: only taps in the outer 40% of the screen steer; a middle
		// tap clears direction, and repeated side taps add up in directionInput until the finger
		// lifts.
		if(Mangueira.isGameOver == false && Global.isPlayerAllowed){
			if(gesture.position.x > Screen.width*0.6f){
				inputRight = true;
				inputLeft = false;
				directionInput += 1;
			}else if(gesture.position.x < Screen.width*0.4f){
				inputLeft = true;
				inputRight = false;
				directionInput -= 1;
			}else{
				inputRight = false;
				inputLeft = false;
				directionInput = 0;
			}
		}
	}
	
	public void On_TouchUp(Gesture gesture) {
		
		// Always cleared, so steering never stays stuck after control is taken away.
		inputRight = false;
		inputLeft = false;
		directionInput = 0;
	}
	
	// Two fingers ask for the pechada; the horse uses the request up on its next frame.
	public void On_TouchStart2Fingers(Gesture gesture) {
		
		if(Mangueira.isGameOver == false && Global.isPlayerAllowed){
			pechadaInput = true;
		}
	}
}
