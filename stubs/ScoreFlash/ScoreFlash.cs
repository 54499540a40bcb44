// Stand-in for the ScoreFlash plug-in: a pushed message is flashed on the screen (printed).
using UnityEngine;

public static class ScoreFlash
{
	public static void Push(string message, Color color) { Engine.Output("flash: " + message); }
}
