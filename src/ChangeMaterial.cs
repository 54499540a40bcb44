/*
 * Recolors this renderer and passes a phrase number to Frases.recebeFrase, based on distances
 * stored in Mangueira. Below phase 3 it reads the distance between Novilho1 and Novilho2, and it
 * moves phase 1 to 2 once that reaches 7. In phases 4 and 6 it reads the horse's distance to
 * Novilho3 or Novilho4 and grants isPechadaAllowed after a half-second recheck. ChangeFases then
 * shows the renderer only in the phases that belong to its parent.
 */
using UnityEngine;
using System.Collections;

public class ChangeMaterial : MonoBehaviour {
	public Material Near;
	public Material Far;
	public Material Normal;
	
	public virtual void Start() {
		Frases.recebeFrase(1);
	}
	
	public virtual void Update() {
		if(Mangueira.isGameOver == false) {
			if(Mangueira.fase < 3) {
				if(Global.isPlayerAllowed) {
					if(Mangueira.distance <= 4) {
						renderer.material = Near;
						Frases.recebeFrase(2);
					}
					if(Mangueira.distance > 4 && Mangueira.distance < 7) {
						renderer.material = Normal;
						Frases.recebeFrase(3);
					}
					if(Mangueira.distance >= 7) {
						renderer.material = Far;
						Frases.recebeFrase(4);
					}
					if(Mangueira.fase == 1 && Mangueira.isAnimFinished == true) {
						if(Mangueira.distance >= 7) {
							Mangueira.fase = 2;
						}
					}
				}
			}
			else {
				if(Mangueira.fase == 4) {
					// In this phase the closest range gets Far and the farthest gets Near. A
					// distance of 1.55 or 3.5 matches no branch, so the material and
					// isPechadaAllowed keep their last values.
					if(Mangueira.distanceNovilho3 <= 1.5f) {
						renderer.material = Far;
						// This is started again every frame while in range. Each copy rechecks
						// after 0.5 s, so the pechada is allowed only if the horse is still within
						// 1.5.
						StartCoroutine(HabilitaPechadaNovilho3());
					}
					if(Mangueira.distanceNovilho3 > 1.6f && Mangueira.distanceNovilho3 < 3) {
						Mangueira.isPechadaAllowed = false;
						renderer.material = Normal;
					}
					if(Mangueira.distanceNovilho3 >= 4) {
						Mangueira.isPechadaAllowed = false;
						renderer.material = Near;
					}
				}
				else {
					if(Mangueira.fase == 6) {
						if(Mangueira.distanceNovilho4 <= 1.5f) {
							renderer.material = Far;
							StartCoroutine(HabilitaPechadaNovilho4());
						}
						if(Mangueira.distanceNovilho4 > 1.6f && Mangueira.distanceNovilho4 < 3) {
							Mangueira.isPechadaAllowed = false;
							renderer.material = Normal;
						}
						if(Mangueira.distanceNovilho4 >= 4) {
							Mangueira.isPechadaAllowed = false;
							renderer.material = Near;
						}
					}
				}
			}
			ChangeFases();
		}
	}
	
	/// <summary>
	/// The parent's name decides when this renderer shows: the first two while fase is below 3, the
	/// third only in phase 4, and the fourth only in phase 6.
	/// </summary>
	public virtual void ChangeFases() {
		if(transform.parent.gameObject.name == "LookAtNovilho1") {
			if(Mangueira.fase < 3) {
				renderer.enabled = true;
			}
			else {
				renderer.enabled = false;
			}
		}
		if(transform.parent.gameObject.name == "LookAtNovilho2") {
			if(Mangueira.fase < 3) {
				renderer.enabled = true;
			}
			else {
				renderer.enabled = false;
			}
		}
		if(transform.parent.gameObject.name == "LookAtNovilho3") {
			if(Mangueira.fase == 4) {
				renderer.enabled = true;
			}
			else {
				renderer.enabled = false;
			}
		}
		if(transform.parent.gameObject.name == "LookAtNovilho4") {
			if(Mangueira.fase == 6) {
				renderer.enabled = true;
			}
			else {
				renderer.enabled = false;
			}
		}
	}
	
	public virtual IEnumerator HabilitaPechadaNovilho3() {
		yield return new WaitForSeconds(0.5f);
		if(Mangueira.distanceNovilho3 <= 1.5f) {
			Mangueira.isPechadaAllowed = true;
		}
		else {
			Mangueira.isPechadaAllowed = false;
		}
	}
	
	public virtual IEnumerator HabilitaPechadaNovilho4() {
		yield return new WaitForSeconds(0.5f);
		if(Mangueira.distanceNovilho4 <= 1.5f) {
			Mangueira.isPechadaAllowed = true;
		}
		else {
			Mangueira.isPechadaAllowed = false;
		}
	}
}
