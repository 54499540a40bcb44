/*
 * Shows the bg texture while a key prompt is allowed and nullTexture otherwise, and freezes once
 * the game is over.
 */
using UnityEngine;

[System.Serializable]
public class QTEbg : MonoBehaviour
{
	public Texture2D bg;
	public Texture2D nullTexture;
	
	public void  Update (){
			
			
			if(!Paleteada.isGameOver)
			{
			
			if(Paleteada.isKeyAllowed)
			guiTexture.texture = bg;
			else {
				guiTexture.texture = nullTexture;
				}
			}
	}
}
