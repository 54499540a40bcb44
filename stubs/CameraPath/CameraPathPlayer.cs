// Stand-in for the camera-path plug-in: a path object that receives Play, Pause, Stop and
// Seek(fraction), and while playing moves its target transform along its points over its duration.
using System.Collections.Generic;
using UnityEngine;

public class CameraPathPlayer : MonoBehaviour
{
	public List<Vector3> points = new List<Vector3>();
	public float duration = 5;
	public Transform target;
	public bool isPlaying;
	public float position;

	public void Play() { isPlaying = true; Engine.Event("path: " + name + " plays"); }
	public void Pause() { isPlaying = false; }
	public void Stop() { isPlaying = false; position = 0; }
	public void Seek(float fraction) { position = Mathf.Clamp01(fraction); Place(); }

	void Update()
	{
		if (!isPlaying)
			return;
		position += Time.deltaTime / duration;
		if (position >= 1)
		{
			position = 1;
			isPlaying = false;
		}
		Place();
	}

	void Place()
	{
		if (target == null || points.Count == 0)
			return;
		float at = position * (points.Count - 1);
		int i = Mathf.Clamp(Mathf.FloorToInt(at), 0, points.Count - 1);
		target.position = i + 1 < points.Count ? Vector3.Lerp(points[i], points[i + 1], at - i) : points[i];
	}
}
