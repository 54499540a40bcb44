/*
 * Scores a brake by which named trigger zone the horse is in. While the object named HorseDalrevan
 * stays in this collider and Dalrevan.isPointsAllowed is true, the first run whose dash flag
 * (dash01 to dash04) is still false is scored from this trigger's name: Score1 gives 5, Score2
 * gives 4.5, Score3 gives 4 and Score4 gives 3.5. Each score comes with a feedback word and a flag
 * to show it. A score is written only while that run's score is still 0, so the first zone reached
 * holds. Each pass also sets the canMove flags that NewGradualTrigger and Planes consume.
 */
using UnityEngine;

[System.Serializable]
public class PontuaFreio : MonoBehaviour
{
	//DEFINE FUNCOES DE PONTUACAO DE FREIO
	public virtual void  Awake (  ){
	}
	
	public virtual void  Update (  ){
	}
	
	//SCORE DOS FREIOS CONFORME O TEMPO	
	//CRONOMETRAGEM
	
		public virtual void  OnTriggerStay ( Collider other   ){
	//PONTUACAO PARA O CAVALO 1 COM CADA QUADRO
		
		if(other.gameObject.name =="HorseDalrevan" && Dalrevan.isPointsAllowed)
		{
			// The dash flags are tested in order and only the first false one is scored, so the
			// current run is the one after the runs already flagged true. If all four are true,
			// nothing happens, not even the canMove flags.
			if(!Dalrevan.dash01)
			{
				if(this.transform.name == "Score1")
				{
					if(Dalrevan.p1Score==0)
					{
						Debug.Log("FREIO: 1, Score1, Pontos: 5");
						
						Dalrevan.p1Score=5f;
						Dalrevan.feedbackFreio="EXCELENTE";
						// Only Score1 and Score4 set a crowd sound flag, success for Score1 and
						// fail for Score4; Score2 and Score3 set none.
						CrowdControl.sucessSoundTrigger=true;
						Dalrevan.showFreioFeedback=true;
									
					}
				}
				
				else if(this.transform.name == "Score2")
				{
					if(Dalrevan.p1Score==0)
					{
						Debug.Log("FREIO: 1, Score2, Pontos: 4.5");
						
						// For example, with dash01 false and p1Score 0, staying in Score2 sets
						// p1Score to 4.5 with OTIMO. A later step in Score1 finds 4.5 and changes
						// nothing.
						Dalrevan.p1Score=4.5f;
						Dalrevan.feedbackFreio="OTIMO";
						Dalrevan.showFreioFeedback=true;
									
					}
				}
				
				else if(this.transform.name == "Score3")
				{
					if(Dalrevan.p1Score==0)
					{
						Debug.Log("FREIO: 1, Score3, Pontos: 4");
						
						Dalrevan.p1Score=4f;
						Dalrevan.feedbackFreio="BOM";
						Dalrevan.showFreioFeedback=true;
									
					}
				}
				
				else if(this.transform.name == "Score4")
				{
					if(Dalrevan.p1Score==0)
					{
						Debug.Log("FREIO: 1, Score4, Pontos: 3.5");
						
						Dalrevan.p1Score=3.5f;
						Dalrevan.feedbackFreio="OK";
						CrowdControl.failSoundTrigger=true;
						Dalrevan.showFreioFeedback=true;
									
					}
				}
				//ACIONA O MOVIMENTO DO OBJETO
				NewGradualTrigger.canMove=true;
				// This line and the NewGradualTrigger flag above are set on every stay step, even
				// when the score was already taken or the trigger name matches no zone.
				// NewGradualTrigger therefore repeats its placement, and Planes starts another
				// delayed move each time its previous request has been consumed.
				Planes.canMove=true;			
			}
						
			else if(!Dalrevan.dash02)
			{
				// The run 2 block mirrors run 1 but writes p2Score. The run 3 and run 4 blocks do
				// the same with p3Score and p4Score.
				if(this.transform.name == "Score1")
				{
					if(Dalrevan.p2Score==0)
					{
						Debug.Log("FREIO: 2, Score1, Pontos: 5");
						
						Dalrevan.p2Score=5f;
						Dalrevan.feedbackFreio="EXCELENTE";
						CrowdControl.sucessSoundTrigger=true;		
						Dalrevan.showFreioFeedback=true;
									
					}
				}
				
				else if(this.transform.name == "Score2")
				{
					if(Dalrevan.p2Score==0)
					{
						Debug.Log("FREIO: 2, Score2, Pontos: 4.5");
						
						Dalrevan.p2Score=4.5f;
						Dalrevan.feedbackFreio="OTIMO";
						Dalrevan.showFreioFeedback=true;
									
					}
				}
				
				else if(this.transform.name == "Score3")
				{
					if(Dalrevan.p2Score==0)
					{
						Debug.Log("FREIO: 2, Score3, Pontos: 4");
						
						Dalrevan.p2Score=4f;
						Dalrevan.feedbackFreio="BOM";
						Dalrevan.showFreioFeedback=true;
									
					}
				}
				
				else if(this.transform.name == "Score4")
				{
					if(Dalrevan.p2Score==0)
					{
						Debug.Log("FREIO: 2, Score4, Pontos: 3.5");
						
						Dalrevan.p2Score=3.5f;
						Dalrevan.feedbackFreio="OK";
						CrowdControl.failSoundTrigger=true;
						Dalrevan.showFreioFeedback=true;
									
					}
				}
				//ACIONA O MOVIMENTO DO OBJETO
				NewGradualTrigger.canMove=true;
				Planes.canMove=true;			
			}
						
			else if(!Dalrevan.dash03)
			{
				if(this.transform.name == "Score1")
				{
					if(Dalrevan.p3Score==0)
					{
						Debug.Log("FREIO: 3, Score1, Pontos: 5");
						
						Dalrevan.p3Score=5f;
						Dalrevan.feedbackFreio="EXCELENTE";
						CrowdControl.sucessSoundTrigger=true;
						Dalrevan.showFreioFeedback=true;
									
					}
				}
				
				else if(this.transform.name == "Score2")
				{
					if(Dalrevan.p3Score==0)
					{
						Debug.Log("FREIO: 3, Score2, Pontos: 4.5");
						
						Dalrevan.p3Score=4.5f;
						Dalrevan.feedbackFreio="OTIMO";
						Dalrevan.showFreioFeedback=true;
									
					}
				}
				
				else if(this.transform.name == "Score3")
				{
					if(Dalrevan.p3Score==0)
					{
						Debug.Log("FREIO: 3, Score3, Pontos: 4");
						
						Dalrevan.p3Score=4f;
						Dalrevan.feedbackFreio="BOM";
						Dalrevan.showFreioFeedback=true;
									
					}
				}
				
				else if(this.transform.name == "Score4")
				{
					if(Dalrevan.p3Score==0)
					{
						Debug.Log("FREIO: 3, Score4, Pontos: 3.5");
						
						Dalrevan.p3Score=3.5f;
						Dalrevan.feedbackFreio="OK";
						CrowdControl.failSoundTrigger=true;
						Dalrevan.showFreioFeedback=true;
									
					}
				}
				//ACIONA O MOVIMENTO DO OBJETO
				NewGradualTrigger.canMove=true;
				Planes.canMove=true;			
			}
						
			else if(!Dalrevan.dash04)
			{
				if(this.transform.name == "Score1")
				{
					if(Dalrevan.p4Score==0)
					{
						Debug.Log("FREIO: 4, Score1, Pontos: 5");
						
						Dalrevan.p4Score=5f;
						Dalrevan.feedbackFreio="EXCELENTE";
						CrowdControl.sucessSoundTrigger=true;
						Dalrevan.showFreioFeedback=true;
									
					}
				}
				
				else if(this.transform.name == "Score2")
				{
					if(Dalrevan.p4Score==0)
					{
						Debug.Log("FREIO: 4, Score2, Pontos: 4.5");
						
						Dalrevan.p4Score=4.5f;
						Dalrevan.feedbackFreio="OTIMO";
						Dalrevan.showFreioFeedback=true;
									
					}
				}
				
				else if(this.transform.name == "Score3")
				{
					if(Dalrevan.p4Score==0)
					{
						Debug.Log("FREIO: 4, Score3, Pontos: 4");
						
						Dalrevan.p4Score=4f;
						Dalrevan.feedbackFreio="BOM";
						Dalrevan.showFreioFeedback=true;
									
					}
				}
				
				else if(this.transform.name == "Score4")
				{
					if(Dalrevan.p4Score==0)
					{
						Debug.Log("FREIO: 4, Score4, Pontos: 3.5");
						
						Dalrevan.p4Score=3.5f;
						Dalrevan.feedbackFreio="OK";
						CrowdControl.failSoundTrigger=true;
						Dalrevan.showFreioFeedback=true;
									
					}
				}
				//ACIONA O MOVIMENTO DO OBJETO
				NewGradualTrigger.canMove=true;
				Planes.canMove=true;			
			}						
		}
	}
	
	public virtual void  Main (  ){
	}
}
