using UnityEngine;
using System.Collections;

/// <summary>
/// The follow camera: keeps behind and above the target, easing towards that spot and looking at
/// it. When scoreAnim is raised it stops following and plays its own score animation, once
/// (playOnce); Dalrevan clears both when the event starts.
/// </summary>
[System.Serializable]
public class SmartFollow : MonoBehaviour
{
	[System.NonSerialized] public static bool playOnce;
	[System.NonSerialized] public static bool scoreAnim;
	
	public Transform target;
	public float distance = 6f;
	public float height = 2.5f;
	public float damping = 3f;
	
	void LateUpdate ()
	{
		if(scoreAnim == true) {
			if(playOnce == false) {
				playOnce = true;
				if(animation != null)
					animation.Play();
			}
			return;
		}
		
		if(target == null)
			return;
		
		Vector3 wantedPosition = target.position - target.forward * distance + Vector3.up * height;
		transform.position = Vector3.Lerp(transform.position, wantedPosition, damping * Time.deltaTime);
		transform.LookAt(target);
	}
}
