/*
 * Flips a button between downBtn and upBtn every 0.05 s while either phase is allowed. Update
 * starts the Timer coroutine when the once flag is clear, and the coroutine clears both flags
 * after the flip, so the next frame starts another.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class spaceBarButton : MonoBehaviour
{
	public Texture2D upBtn;
	
	public Texture2D downBtn;
	
	public Texture2D nullTexture;
	
	public bool callOnce1;
	
	public bool callOnce2;
	
	public float numberTime;
	
	public void  Update (){
			
			
			if(!Paleteada.isGameOver)
			{
			
			if(Paleteada.isPaleteada1Allowed)
			{
				 if(!callOnce1) 
					{
					callOnce1 = true;
					StartCoroutine(Timer());
					}
			}
			
			else if(Paleteada.isPaleteada2Allowed)
			{
			 if(!callOnce2) 
					{
					callOnce2 = true;
					StartCoroutine(Timer());
					}
			}
			
			else {
				guiTexture.texture = nullTexture;
				}
			}
	}
	
	public void  SwitchTextures (){
	
	// An even numberTime shows downBtn and an odd one shows upBtn; the first tick makes it 1, so
	// it shows upBtn.
	if(numberTime%2 == 0)
	guiTexture.texture = downBtn;
	
	else
	guiTexture.texture = upBtn;
	
	}
	
	public IEnumerator Timer(){
	yield return new WaitForSeconds(0.05f);
	
	numberTime += 1;
	SwitchTextures();
	
	// Clearing both flags lets whichever phase is active start the next flip.
	callOnce1 = false;
	callOnce2 = false;
	}

}
