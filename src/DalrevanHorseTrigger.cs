/*
 * Runs a fixed course of trigger zones for the horse, keeping the shared progress in static fields
 * on Dalrevan. Entering a zone moves Dalrevan.triggerNumber forward only when the zone is the
 * expected next step: Trigger01, then Trigger02, then Trigger01 again, then Trigger04. Each
 * accepted entry also sets triggerForVel and opens the brake window. Leaving a zone closes that
 * window and judges the part by its dash flag. A set flag makes that part's points valid, while an
 * unset one voids them, raises the crowd fail sound and ends the game.
 */
using System;
using UnityEngine;

[Serializable]
public class DalrevanHorseTrigger : MonoBehaviour
{
	public DalrevanHorseTrigger()
	{
	}

	public virtual void Awake()
	{
		// The zone starts hidden, and Update then shows it while Global.toggleGUI is set.
		renderer.enabled = false;
	}
	
	public virtual void OnTriggerEnter (Collider other) {
		// Only the object named HorseDalrevan counts, and entries out of order are ignored, so
		// entering a zone again cannot skip a step.
		if ( other.gameObject.name == "HorseDalrevan")
			if (transform.name == "Trigger01" && Dalrevan.triggerNumber == 0){
				Dalrevan.triggerForVel = 1;
				Dalrevan.isBrakeAllowed = true;
				Dalrevan.triggerNumber = 1;
			} else if (transform.name == "Trigger02" && Dalrevan.triggerNumber == 1){
				Dalrevan.triggerForVel = 2;
				Dalrevan.isBrakeAllowed = true;
				Dalrevan.triggerNumber = 2;
			} else if (transform.name == "Trigger01" && Dalrevan.triggerNumber == 2){
				Dalrevan.triggerForVel = 3;
				Dalrevan.isBrakeAllowed = true;
				Dalrevan.triggerNumber = 3;
			} else if (transform.name == "Trigger04" && Dalrevan.triggerNumber == 3){
				Dalrevan.triggerForVel = 4;
				Dalrevan.isBrakeAllowed = true;
				Dalrevan.triggerNumber = 4;
			}
	}
	
	public virtual void OnTriggerExit (Collider other) {
		if ( other.gameObject.name == "HorseDalrevan"){
			// The brake window closes on every exit by the horse, even one that matches no step.
			Dalrevan.isBrakeAllowed = false;
			// The exit is matched against the step set by this zone's entry, so leaving Trigger01
			// at step 1 checks dash01, and leaving it at step 3 checks dash03.
			if ( transform.name == "Trigger01" && Dalrevan.triggerNumber == 1 && Dalrevan.dash01){
				Dalrevan.isPts01Valid = true;
				Debug.Log("Ok 1� parte");
			}
			else if ( transform.name == "Trigger01" && Dalrevan.triggerNumber == 1 && !Dalrevan.dash01){
				Dalrevan.isPts01Valid = false;
				CrowdControl.failSoundTrigger = true;
				Dalrevan.isGameOver = true;
				Debug.Log("Não Freiou 1� parte");
			}else if ( transform.name == "Trigger02" && Dalrevan.triggerNumber == 2 && Dalrevan.dash02){
				Dalrevan.isPts02Valid = true;
				Debug.Log("Ok 2� parte");
			}else if ( transform.name == "Trigger02" && Dalrevan.triggerNumber == 2 && !Dalrevan.dash02){
				Dalrevan.isPts02Valid = false;
				CrowdControl.failSoundTrigger = true;
				Dalrevan.isGameOver = true;
				Debug.Log("Não Freiou 2� parte");
			}else if ( transform.name == "Trigger01" && Dalrevan.triggerNumber == 3 && Dalrevan.dash03){
				Dalrevan.isPts03Valid = true;
				Debug.Log("Ok 3� parte");
			}else if ( transform.name == "Trigger01" && Dalrevan.triggerNumber == 3 && !Dalrevan.dash03){
				Dalrevan.isPts03Valid = false;
				CrowdControl.failSoundTrigger = true;
				Dalrevan.isGameOver = true;
				Debug.Log("Não Freiou 3� parte");
			}else if ( transform.name == "Trigger04" && Dalrevan.triggerNumber == 4 && Dalrevan.dash04){
				Dalrevan.isPts04Valid = true;
				Debug.Log("Ok 4� parte");
			}else if ( transform.name == "Trigger04" && Dalrevan.triggerNumber == 4 && !Dalrevan.dash04){
				Dalrevan.isPts04Valid = false;
				CrowdControl.failSoundTrigger = true;
				Dalrevan.isGameOver = true;
				Debug.Log("Não Freiou 4� parte");
			}
		}
	}
	
	public virtual void Update () {
		// The zone is drawn only while the GUI toggle is on.
		if(!Global.toggleGUI)
			renderer.enabled = false;
		else if(Global.toggleGUI)
			renderer.enabled = true;
	}
	
	public virtual void Main()
	{
	}
}
