/*
 * Waits for the static canMove flag, which PontuaFreio sets. On the next Update it places this
 * object on the z axis and sets its rotation from Dalrevan.freioControl, then clears the flag.
 */
using UnityEngine;


[System.Serializable]
public class NewGradualTrigger : MonoBehaviour
{
	[System.NonSerialized]
	public static bool canMove;
	
	public virtual void  Start (  ){
	}
	
	public virtual void  Update (  ){
		if(canMove)
		{
			Move();
			// The flag is cleared after Move, so one request gives one placement, and the flag
			// must be set again to place the object again.
			canMove=false;									
		}
		
	}
	
	//MOVIMENTA CONTROLE DO FREIO
	public virtual void  Move (  ){
		// Only position z and the rotation's y component change. The mapping is 0 to z 0 with y 0,
		// 1 to z 40 with y 0, 2 to z 0 with y 180, and 3 to z -40 with y 180. Any other value
		// leaves the object untouched.
		if(Dalrevan.freioControl==0){//0 frente
											var linearmente = 0;
											Vector3 posicao = transform.position;
											posicao.z=linearmente;
											transform.position=posicao;
											
											var rotacao = 0;
											Quaternion giro = transform.rotation;
											giro.y=rotacao;
											transform.rotation=giro;
									}
		
		else if(Dalrevan.freioControl == 1){//esbarrada forte bem longe
											var linearmente = 40;
											Vector3 posicao = transform.position;
											posicao.z=linearmente;
											transform.position=posicao;
											
											var rotacao = 0;
											Quaternion giro = transform.rotation;
											giro.y=rotacao;
											transform.rotation=giro;
									}									
		
		else if(Dalrevan.freioControl == 2){//meia volta
											var linearmente = 0;
											Vector3 posicao = transform.position;
											posicao.z=linearmente;
											transform.position=posicao;
											
											var rotacao = 180;
											Quaternion giro = transform.rotation;
											giro.y=rotacao;
											transform.rotation=giro;
									}	
		else if(Dalrevan.freioControl == 3){//esbarrada forte longe
											var linearmente = -40;
											Vector3 posicao = transform.position;
											posicao.z=linearmente;
											transform.position=posicao;
											
											var rotacao = 180;
											Quaternion giro = transform.rotation;
											giro.y=rotacao;
											transform.rotation=giro;
									}
										
	}
	
	public virtual void  Main (  ){
	}
}
