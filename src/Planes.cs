/*
 * When the static canMove flag is set, clears it and starts a coroutine. The coroutine waits one
 * second, then places this object on the z axis and sets its rotation from Dalrevan.freioControl.
 * Unlike NewGradualTrigger, the offsets are 40.5, and an unknown freioControl value moves the
 * object to z -100 instead of leaving it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Planes : MonoBehaviour
{
	//VARIAVEIS GLOBAIS
	[System.NonSerialized]
	public static bool canMove;
	
	public virtual void  Start (  ){
	}
	
	public virtual void  Update (  ){
		if(canMove)
		{
			// The flag is cleared before the coroutine starts, so one request starts one
			// coroutine. A request made during the one-second wait starts a second coroutine that
			// runs alongside the first.
			canMove=false;
			this.StartCoroutine(Move());
		}
		
		
	}
	
	//MOVIMENTA CURVAS
	public virtual IEnumerator  Move (  ){
		{
			//AGUARDE 1 SEGUNDO ATÉ CORTAR O CAVALO
			yield return new WaitForSeconds (1);
			// freioControl is read after the wait, so a change made during that second is the one
			// used. WaitForSeconds counts scaled time, so with Time.timeScale 0 it never finishes.
			if(Dalrevan.freioControl == 0){//0 frente
											float linearmente = 0;
											Vector3 posicao = transform.position;
											posicao.z=linearmente;
											transform.position=posicao;
											
											float rotacao = 0;
											Quaternion giro = transform.rotation;
											giro.y=rotacao;
											transform.rotation=giro;
			}
										
			else if(Dalrevan.freioControl == 1){//esbarrada forte bem longe
											float linearmente = 40.5f;
											Vector3 posicao = transform.position;
											posicao.z=linearmente;
											transform.position=posicao;
											
											float rotacao = 0;
											Quaternion giro = transform.rotation;
											giro.y=rotacao;
											transform.rotation=giro;
			}									
		
			else if(Dalrevan.freioControl == 2){//meia volta
											float linearmente = 0;
											  
											Vector3 posicao = transform.position;
											posicao.z=linearmente;
											transform.position=posicao;
											
											float rotacao = 180;
											Quaternion giro = transform.rotation;
											giro.y=rotacao;
											transform.rotation=giro;
			}	
			else if(Dalrevan.freioControl == 3){//esbarrada forte longe
											float linearmente = -40.5f;
											Vector3 posicao = transform.position;
											posicao.z=linearmente;
											transform.position=posicao;
											
											float rotacao = 180;
											Quaternion giro = transform.rotation;
											giro.y=rotacao;
											transform.rotation=giro;
			}
										
			else{
																					
											// This catch-all branch sends the object to z -100 for
											// any value other than 0 to 3.
											float linearmente = -100;
											Vector3 posicao = transform.position;
											posicao.z=linearmente;
											transform.position=posicao;
											
											float rotacao = 0;
											Quaternion giro = transform.rotation;
											giro.y=rotacao;
											transform.rotation=giro;
			}							
			yield break;
		}
	}
	
	public virtual void  Main (  ){
	}
}
