/*
 * Sets this GUITexture to the arrow picture for QTEtimer.randomKey while a prompt is allowed, and
 * to nullTexture otherwise. It runs in FixedUpdate, so it changes at the physics step rate.
 */
using UnityEngine;

[System.Serializable]
public class QTEtecla : MonoBehaviour
{
	public Texture2D nullTexture;
	public Texture2D teclaDownArrow ;
	public Texture2D teclaUpArrow ;
	public Texture2D teclaRightArrow ;
	public Texture2D teclaLeftArrow ;
	
	public void  FixedUpdate (){
			
			
			if(!Paleteada.isGameOver)
			{
			
			if(Paleteada.isKeyAllowed){
			
						// Key 0, or any value outside 1–4, keeps the previous texture.
						if (QTEtimer.randomKey == 1)
							guiTexture.texture = teclaDownArrow;
						
						else if (QTEtimer.randomKey == 2)
							guiTexture.texture = teclaUpArrow;
						
						else if (QTEtimer.randomKey == 3)
							guiTexture.texture = teclaRightArrow;
						
						else if (QTEtimer.randomKey == 4)
							guiTexture.texture = teclaLeftArrow;
					}
			else {
				guiTexture.texture = nullTexture;
				}
			}
	}
}
