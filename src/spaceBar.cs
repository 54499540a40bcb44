/*
 * Picks one of ten bar textures from a tap count: spaceQtd1 while phase 1 is allowed, otherwise
 * spaceQtd2 while phase 2 is allowed, and a blank texture when neither is allowed. Counts are
 * grouped in steps of three, so each texture covers three taps and the top texture covers 25 or
 * more.
 */
using UnityEngine;

[System.Serializable]
public class spaceBar : MonoBehaviour
{
	public Texture2D barra0;
	public Texture2D barra1;
	public Texture2D barra2;
	public Texture2D barra3;
	public Texture2D barra4;
	public Texture2D barra5;
	public Texture2D barra6;
	public Texture2D barra7;
	public Texture2D barra8;
	public Texture2D barra9;
	
	public Texture2D nullTexture;
	
	public void  Update (){
			
			
			if(!Paleteada.isGameOver)
			{
			
			// Phase 1 is checked first, so it wins if both flags are set.
			if(Paleteada.isPaleteada1Allowed)
			{
			// For example, zero or a negative count shows barra0, 1–3 shows barra1, 7 shows
			// barra3, and 25 or more shows barra9.
			if (Paleteada.spaceQtd1 <= 0)
				guiTexture.texture = barra0;
			
			else if (Paleteada.spaceQtd1 >= 1 && Paleteada.spaceQtd1 <= 3)
				guiTexture.texture = barra1;
			
			else if (Paleteada.spaceQtd1 >= 4 && Paleteada.spaceQtd1 <= 6)
				guiTexture.texture = barra2;
			
			else if (Paleteada.spaceQtd1 >= 7 && Paleteada.spaceQtd1 <= 9)
				guiTexture.texture = barra3;
			
			else if (Paleteada.spaceQtd1 >= 10 && Paleteada.spaceQtd1 <= 12)
				guiTexture.texture = barra4;
			
			else if (Paleteada.spaceQtd1 >= 13 && Paleteada.spaceQtd1 <= 15)
				guiTexture.texture = barra5;
			
			else if (Paleteada.spaceQtd1 >= 16 && Paleteada.spaceQtd1 <= 18)
				guiTexture.texture = barra6;
			
			else if (Paleteada.spaceQtd1 >= 19 && Paleteada.spaceQtd1 <= 21)
				guiTexture.texture = barra7;
			
			else if (Paleteada.spaceQtd1 >= 22 && Paleteada.spaceQtd1 <= 24)
				guiTexture.texture = barra8;
			
			else if (Paleteada.spaceQtd1 >= 25)
				guiTexture.texture = barra9;
			}
			
			else if(Paleteada.isPaleteada2Allowed)
			{
			// Uses the same steps of three as phase 1, applied to the second phase's count.
			if (Paleteada.spaceQtd2 <= 0)
				guiTexture.texture = barra0;
			
			else if (Paleteada.spaceQtd2 >= 1 && Paleteada.spaceQtd2 <= 3)
				guiTexture.texture = barra1;
			
			else if (Paleteada.spaceQtd2 >= 4 && Paleteada.spaceQtd2 <= 6)
				guiTexture.texture = barra2;
			
			else if (Paleteada.spaceQtd2 >= 7 && Paleteada.spaceQtd2 <= 9)
				guiTexture.texture = barra3;
			
			else if (Paleteada.spaceQtd2 >= 10 && Paleteada.spaceQtd2 <= 12)
				guiTexture.texture = barra4;
			
			else if (Paleteada.spaceQtd2 >= 13 && Paleteada.spaceQtd2 <= 15)
				guiTexture.texture = barra5;
			
			else if (Paleteada.spaceQtd2 >= 16 && Paleteada.spaceQtd2 <= 18)
				guiTexture.texture = barra6;
			
			else if (Paleteada.spaceQtd2 >= 19 && Paleteada.spaceQtd2 <= 21)
				guiTexture.texture = barra7;
			
			else if (Paleteada.spaceQtd2 >= 22 && Paleteada.spaceQtd2 <= 24)
				guiTexture.texture = barra8;
			
			else if (Paleteada.spaceQtd2 >= 25)
				guiTexture.texture = barra9;
			
				
			}
			
			else {
				// With neither phase allowed the bar is blanked; after game over, the last texture
				// stays.
				guiTexture.texture = nullTexture;
				}
			}
	}
}
