/*
 * Destroys its own GameObject once its particle system is no longer alive.
 */
using System;
using UnityEngine;

[System.Serializable]
public class DestroyParticles : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		if (!particleSystem.IsAlive())
			Destroy(gameObject);
	}
	
}
