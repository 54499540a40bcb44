using UnityEngine;
using System.Collections;

/// <summary>
/// The follow camera's shared flags: scoreAnim asks for its score animation, playOnce records
/// that it was played. Dalrevan clears both when the event starts.
/// </summary>
[System.Serializable]
public class SmartFollow : MonoBehaviour
{
	[System.NonSerialized] public static bool playOnce;
	[System.NonSerialized] public static bool scoreAnim;
}
