/*
 * Runs the quick-time rounds. In phase 4, and again in phase 11, it starts the timer, draws a
 * random direction and fires camera animation 7, then every 2.1 s it draws another key for
 * animations 8–11. While a key is allowed, the first swipe flag set in PaleteadaMobileInputs is
 * compared with randomKey: a match scores by slider position, and a mismatch plays the error
 * sound. Phase 10 resets the shared static state for the second round, and phases 5 and 12 each
 * hand the score on once.
 */
using UnityEngine;

[System.Serializable]
public class QTEtimer : MonoBehaviour
{	
	/// <summary>
	/// Holds the seconds since the last key was drawn; QTEtimerNGUI shows timer/2 on the progress
	/// slider.
	/// </summary>
	public static float timer;
	public static float imagens = 28;
	public static bool timeStarted;
	public static int minutes;
	public static int seconds;
	public AudioClip erroSound;
	public AudioClip certoSound;
	/// <summary>
	/// Guards the start of a round so it runs once; ResetQTE clears it so that phase 11 can start
	/// again.
	/// </summary>
	public static bool countOnce;
	public static int count = 0;
	/// <summary>
	/// Holds 1 for down, 2 for up, 3 for right, 4 for left, and 0 when no key is pending.
	/// </summary>
	public static int randomKey;
	/// <summary>
	/// These are instance fields that ResetQTE does not touch, so each score hand-off happens once
	/// for the lifetime of the component.
	/// </summary>
	public bool pts1Once;
	public bool pts2Once;
	
	public UISlider slider;
	 
	public void  Start (){
	slider = gameObject.GetComponent(typeof(UISlider)) as UISlider;
        // AddPts grades the timing of a swipe from this slider's sliderValue.
        slider = GameObject.Find("Progress Bar").GetComponent(typeof(UISlider)) as UISlider;
	}
	
	public void  Update (){
	if(!Paleteada.isGameOver)
	{	
		//ENSAIO	
		if(Paleteada.fase == 4 && !countOnce)		//fase do Ensaio
			{
			countOnce = true;
			timeStarted = true;
			RandomKey();
			CameraPaleteadaControl.callAnim(7);
			}
			
		if(Paleteada.fase == 5 && !pts1Once){
		Paleteada.pontosRetomada1();
		pts1Once = true;
		}
		
		//Reerraste
		if(Paleteada.fase == 10) ResetQTE();
		
		if(Paleteada.fase == 11 && !countOnce)		//fase do Reerraste
			{
			countOnce = true;
			timeStarted = true;
			RandomKey();
			CameraPaleteadaControl.callAnim(7);
			}
			
		if(Paleteada.fase == 12 && !pts2Once){
		Paleteada.pontosRetomada2();
		pts2Once = true;
		}
		
		if(timeStarted)
		{
		// For example, timer 75.4 gives minutes 1 and seconds 15.
		timer += Time.deltaTime;
		minutes = Mathf.FloorToInt(timer / 60);
		seconds = Mathf.FloorToInt(timer - minutes * 60);
		
		// At the first tick past 2.1 s, count becomes 1, which draws a new key and fires animation
		// 8. After count passes 4, later ticks only zero the timer. Any time past 2.1 s is dropped
		// when the timer is zeroed.
		if(timer >=2.1f)
		{
		count++;
			switch (count)
			{
			case 1:
				RandomKey();
				CameraPaleteadaControl.callAnim(8);
			break;
			case 2:
				RandomKey();
				CameraPaleteadaControl.callAnim(9);
			break;
			case 3:
				RandomKey();
				CameraPaleteadaControl.callAnim(10);
			break;
			case 4:
				RandomKey();
				CameraPaleteadaControl.callAnim(11);
			break;
			}
			
			imagens = 28;
			timer = 0;
			minutes = 0;
			seconds = 0;
		}
		}
		
		// Only one flag is handled per frame, checked in the order down, up, right, left. Clearing
		// isKeyAllowed means one swipe is judged per prompt, and setting randomKey to 0 parks the
		// arrows.
		if(Paleteada.isKeyAllowed){
				
				if(PaleteadaMobileInputs.swipeDown){
					Paleteada.isKeyAllowed = false;
					if (randomKey == 1)
							AddPts();
						else
							SomErro();
					randomKey = 0;
					PaleteadaMobileInputs.swipeDown = false;
				}
				
				else if(PaleteadaMobileInputs.swipeUp){
					Paleteada.isKeyAllowed = false;
					if (randomKey == 2)
							AddPts();
						else
							SomErro();
					randomKey = 0;
					PaleteadaMobileInputs.swipeUp = false;
				}
				
				else if(PaleteadaMobileInputs.swipeRight){
					Paleteada.isKeyAllowed = false;
					if (randomKey == 3)
							AddPts();
						else
							SomErro();
					randomKey = 0;
					PaleteadaMobileInputs.swipeRight = false;
				}
				
				else if(PaleteadaMobileInputs.swipeLeft){
					Paleteada.isKeyAllowed = false;
					if (randomKey == 4)
							AddPts();
						else
							SomErro();
					randomKey = 0;
					PaleteadaMobileInputs.swipeLeft = false;
				}
		}
	
		}
	}
	
	public static void  RandomKey (){
		
// Random.Range with int bounds excludes the upper bound, so the result is 1–4.
int a  = Random.Range(1,5);
randomKey = a;
		
	}
	
	public void  AddPts (){
	
	// The slider shows timer/2, so 0.5 means one second. For example, 0.4 adds 1, 0.6 adds 0.75
	// and 0.9 adds 0.5. In any phase other than 4 or 11, no points are added, but the success
	// sound still plays.
	if(Paleteada.fase == 4){
		
		if(slider.sliderValue <= 0.5f){
		Paleteada.ptsQTE1 += 1;
		ScoreFlash.Push("PERFEITO!", Paleteada.colorGreen); 
		}
		else if(slider.sliderValue > 0.5f && slider.sliderValue <= 0.75f){
		Paleteada.ptsQTE1 += 0.75f;
		ScoreFlash.Push("BOM!", Paleteada.colorYellow); 
		}
		else if(slider.sliderValue > 0.75f){
		Paleteada.ptsQTE1 += 0.5f;
		ScoreFlash.Push("REGULAR!", Paleteada.colorOrange); 
		}
		
		}
		
	if(Paleteada.fase == 11)	{
		if(slider.sliderValue <= 0.5f){
		Paleteada.ptsQTE2 += 1;
		ScoreFlash.Push("PERFEITO!", Paleteada.colorGreen); 
		}
		else if(slider.sliderValue > 0.5f && slider.sliderValue <= 0.75f){
		Paleteada.ptsQTE2 += 0.75f;
		ScoreFlash.Push("BOM!", Paleteada.colorYellow); 
		}
		else if(slider.sliderValue > 0.75f){
		Paleteada.ptsQTE2 += 0.5f;
		ScoreFlash.Push("REGULAR!", Paleteada.colorOrange); 
		}
		
		}
	
	SomAcerto();
	}
	
	
	
	public void  SomAcerto (){
		// PlayOneShot is skipped while the source is already playing, so results that follow
		// quickly can be silent.
		if(audio.isPlaying == false) {
			audio.PlayOneShot(certoSound);	
			}
	}
	
	public void  SomErro (){
		if(audio.isPlaying == false) {
			audio.PlayOneShot(erroSound);	
			}
			// The "RUIM!" flash is shown even when the sound was skipped.
			ScoreFlash.Push("RUIM!", Paleteada.colorRed); 
	}
	
	/// <summary>
	/// Leaves pts1Once, pts2Once and Paleteada.isKeyAllowed unchanged.
	/// </summary>
	public void  ResetQTE (){
			QTEtimer.countOnce = false;
			QTEtimer.count = 0;
			QTEtimer.imagens = 28;
			QTEtimer.timer = 0;
			QTEtimer.minutes = 0;
			QTEtimer.seconds = 0;
			QTEtimer.timeStarted = false;
			QTEtimer.randomKey = 0;
	}
	
}
