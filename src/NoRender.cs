/*
 * Hides the object's renderer when the scene starts, leaving the object itself active.
 */
using UnityEngine;

[System.Serializable]
public class NoRender : MonoBehaviour
{

	void Start () 
	{
		renderer.enabled = false;
	}

}
