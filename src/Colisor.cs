/*
 * When Novilho1 or Novilho2 enters this trigger after the entrance animation, it marks that object
 * as out in Mangueira and resets its timer to 0.5 and turnOnce to false.
 */
using UnityEngine;

public class Colisor : MonoBehaviour {
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
	}
	
	public virtual void OnTriggerEnter( Collider other  ) {
		if(other.gameObject.name == "Novilho1" && Mangueira.isAnimFinished == true) {
			Mangueira.novilho1Out = true;
			Novilho1.timer = 0.5f;
			Novilho1.turnOnce = false;
		}
		if(other.gameObject.name == "Novilho2" && Mangueira.isAnimFinished == true) {
			Mangueira.novilho2Out = true;
			Novilho2.timer = 0.5f;
			Novilho2.turnOnce = false;
		}
	}
	
	public virtual void OnTriggerExit( Collider other  ) {
	}
}
