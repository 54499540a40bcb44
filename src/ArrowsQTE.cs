/*
 * Brings exactly one of four arrow objects forward to z 0 and parks the other three at z -10.
 * Which arrow comes forward follows QTEtimer.randomKey, and it only changes while
 * Paleteada.isKeyAllowed is set and the game is not over.
 */
using UnityEngine;

[System.Serializable]
public class ArrowsQTE : MonoBehaviour
{
	public GameObject arrowUp;
	public GameObject arrowDown;
	public GameObject arrowLeft;
	public GameObject arrowRight;
	
	/// <summary>
	/// Transform.position returns a copy, so the copy is edited and assigned back; x and y stay
	/// unchanged.
	/// </summary>
	private static void SetZ (Transform target, float z){
		Vector3 position = target.position;
		position.z = z;
		target.position = position;
	}
		
	/// <summary>
	/// Parks all four arrows at z -10, so none is forward before the first key is drawn.
	/// </summary>
	public void  Start (){SetZ(arrowUp.transform, -10); SetZ(arrowDown.transform, -10); SetZ(arrowLeft.transform, -10); SetZ(arrowRight.transform, -10);}
	
	public void  Update (){

	// Once the game is over, Update does nothing, so the arrows keep whatever z they last had.
	if(!Paleteada.isGameOver)
		{
			if(Paleteada.isKeyAllowed){
				// The mapping matches the swipe checks in QTEtimer: key 1 brings arrowDown
				// forward, 2 arrowUp, 3 arrowRight and 4 arrowLeft.
				if (QTEtimer.randomKey == 1){
				SetZ(arrowUp.transform, -10); 
				SetZ(arrowDown.transform, 0); 
				SetZ(arrowLeft.transform, -10); 
				SetZ(arrowRight.transform, -10);}
				
				else if (QTEtimer.randomKey == 2){
				SetZ(arrowUp.transform, 0); 
				SetZ(arrowDown.transform, -10); 
				SetZ(arrowLeft.transform, -10); 
				SetZ(arrowRight.transform, -10);}
				
				else if (QTEtimer.randomKey == 3){
				SetZ(arrowUp.transform, -10); 
				SetZ(arrowDown.transform, -10); 
				SetZ(arrowLeft.transform, -10); 
				SetZ(arrowRight.transform, 0);}
				
				else if (QTEtimer.randomKey == 4){
				SetZ(arrowUp.transform, -10); 
				SetZ(arrowDown.transform, -10); 
				SetZ(arrowLeft.transform, 0); 
				SetZ(arrowRight.transform, -10);}
				
				else if (QTEtimer.randomKey == 0){
				SetZ(arrowUp.transform, -10); 
				SetZ(arrowDown.transform, -10); 
				SetZ(arrowLeft.transform, -10); 
				SetZ(arrowRight.transform, -10);}
			}
			
			else {
				SetZ(arrowUp.transform, -10); 
				SetZ(arrowDown.transform, -10); 
				SetZ(arrowLeft.transform, -10); 
				SetZ(arrowRight.transform, -10);
			}
	}
}
}
