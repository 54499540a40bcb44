/*
 * Shows bg behind the tap bar while either phase is allowed and nullTexture otherwise, and leaves
 * the texture unchanged once the game is over.
 */
using UnityEngine;

[System.Serializable]
public class spaceBarBg : MonoBehaviour
{
	public Texture2D bg;
	public Texture2D nullTexture;
	
	public void  Update (){
			
			
			if(!Paleteada.isGameOver)
			{
			
			if(Paleteada.isPaleteada1Allowed)
			guiTexture.texture = bg;
			
			else if(Paleteada.isPaleteada2Allowed)
			guiTexture.texture = bg;
			
			else {
				guiTexture.texture = nullTexture;
				}
			}
	}
}
