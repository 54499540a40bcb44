using UnityEngine;

[System.Serializable]
public class GameoverCtrlPaleteada : UnityEngine.MonoBehaviour
{	
	public	UnityEngine.GameObject	tempButton	;	//UnityEngine.GameObject
	public	UnityEngine.GameObject	menuButton	;	//UnityEngine.GameObject
	public	UnityEngine.GameObject	ButtonXbox	;	//UnityEngine.GameObject
	public	UnityEngine.GameObject	texts	;	//UnityEngine.GameObject
	public	UnityEngine.GameObject	bg	;	//UnityEngine.GameObject
	public	bool	audioOnce;	//System.Boolean
	public	UnityEngine.GameObject	narrador	;	//UnityEngine.GameObject
	
	//Flag pra competição
	public	bool	temp;	//System.Boolean
	//Texto de refazer para competição
	public	UILabel	tempButtonLabel;	//UILabel
	
	//Câmera
	public	UICamera	cam;	//UICamera
	public	bool	callOnce;	//System.Boolean

    /// <summary>
    /// Pushing the panels to z 1000 hides them until game over brings them to the front.
    /// </summary>
    void Start()
    {
		//Afasta os botões no eixo Z
		Vector3 menuPos = menuButton.transform.localPosition;
		menuPos.z = 1000;
		menuButton.transform.localPosition = menuPos;
		Vector3 tempPos = tempButton.transform.localPosition;
		tempPos.z = 1000;
		tempButton.transform.localPosition = tempPos;
		Vector3 textsPos = texts.transform.localPosition;
		textsPos.z = 1000;
		texts.transform.localPosition = textsPos;
		Vector3 bgPos = bg.transform.localPosition;
		bgPos.z = 1000;
		bg.transform.localPosition = bgPos;
		
		//Dá valor a flag da competição
		temp = Global.isPlayingCompeticao;
	}
	
	/// <summary>
	/// Runs after all Update calls, so a game over set this frame already shows the HUD.
	/// </summary>
	void LateUpdate()
	{
		//Se perder
		if( Paleteada.isGameOver )
		{
			GameOverHUD();
			
			//Caso ele perca toca a narração
			if( audioOnce == false )
			{
				audioOnce = true;
				// Plays once per game over; audioOnce is never reset here, so a second game over
				// in this scene stays silent.
				narrador.SendMessage("Gameover", Random.Range(1,3));
			}
			
			if( callOnce == false )
			{
				//Seleciona o botão
				UICamera.selectedObject = ButtonXbox;
				callOnce = true;
			}
		}
	}

	void GameOverHUD()
	{
		// In competition the same button leads to results instead of a retry.
		if( temp ) tempButtonLabel.text = "Resultados";
		else tempButtonLabel.text = "Tente\nNovamente";

		//Traz os botões para a frente
		Vector3 tempPos = tempButton.transform.localPosition;
		tempPos.z = -1;
		tempButton.transform.localPosition = tempPos;
		Vector3 menuPos = menuButton.transform.localPosition;
		menuPos.z = -1;
		menuButton.transform.localPosition = menuPos;
		Vector3 textsPos = texts.transform.localPosition;
		textsPos.z = -1;
		texts.transform.localPosition = textsPos;
		Vector3 bgPos = bg.transform.localPosition;
		// The background sits at z 0, just behind the buttons and texts at -1.
		bgPos.z = 0;
		bg.transform.localPosition = bgPos;
	}
}
