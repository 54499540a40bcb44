/*
 * Each frame, this moves the main camera toward one of five fixed points and turns this object to
 * face the matching target. The point is chosen from four static view flags that other code sets.
 * Start clears the flags through ResetAll, so the default point and target apply until some flag
 * is set.
 */
using UnityEngine;

[System.Serializable]
public class CameraCtrl : MonoBehaviour
{
		//TARGET DA CAMERA
		private Transform currentTarget;
		public Transform targetHorse;
		public Transform targetGinete;
		public Transform targetSelaria;
		public Transform targetKit;
		public Transform targetDefault;
		
		//VIEW CONTROL
		[System.NonSerialized]
		public static bool viewHorse;
		[System.NonSerialized]
		public static bool viewGinete;
		[System.NonSerialized]
		public static bool viewSelaria;
		[System.NonSerialized]
		public static bool viewKit;
		
		//CAMERA POSITION
		private Vector3 horsePosition = new Vector3(3.5f,2.5f,8);
		private Vector3 ginetePosition = new Vector3(-2,2,8);
		private Vector3 selariaPosition = new Vector3(-2,1.6f,5);
		private Vector3 kitPosition = new Vector3(0.5f,3,5.1f);
		private Vector3 defaultPosition = new Vector3 (4,10,8);
		
		//CAMERA FOLLOW POSITION
		private int smooth = 1;
	
	public virtual void  Start (  ){
		ResetAll();
	}
	
	/// <summary>
	/// The flags are checked in the order horse, ginete, selaria, kit, and the first true one wins.
	/// Each frame Lerp covers Time.deltaTime*smooth of the remaining gap: at 60 frames per second
	/// with smooth 1 that is about 1/60, so the camera slows as it nears the point.
	/// </summary>
	public virtual void  Update (  ){
		if(viewHorse){
			currentTarget = targetHorse;
			Camera.main.transform.localPosition = Vector3.Lerp(Camera.main.transform.position, horsePosition, Time.deltaTime*smooth);
		}
		
		else if(viewGinete){
			currentTarget = targetGinete;
			Camera.main.transform.localPosition = Vector3.Lerp(Camera.main.transform.position, ginetePosition, Time.deltaTime*smooth);
		}
		
		else if(viewSelaria){
			currentTarget = targetSelaria;
			Camera.main.transform.localPosition = Vector3.Lerp(Camera.main.transform.position, selariaPosition, Time.deltaTime*smooth);
		}
		
		else if(viewKit){
			currentTarget = targetKit;
			Camera.main.transform.localPosition = Vector3.Lerp(Camera.main.transform.position, kitPosition, Time.deltaTime*smooth);
		}
		
		else{
			currentTarget = targetDefault;
			Camera.main.transform.localPosition = Vector3.Lerp(Camera.main.transform.localPosition, defaultPosition, Time.deltaTime*smooth);
		}
		// LookAt turns this component's own transform toward the target, not Camera.main's.
		transform.LookAt(currentTarget);
	}
	
	/// <summary>
	/// Static flags keep their values across scene loads, so clearing them returns the view to the
	/// default branch.
	/// </summary>
	public virtual void  ResetAll (  ){
		viewHorse = false;
		viewGinete = false;
		viewSelaria = false;
		viewKit = false;
	}
	
	public virtual void  Main (  ){
	}
}
