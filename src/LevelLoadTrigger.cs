/*
 * Loads the scene at index levelToLoad, truncated to int, as soon as an object tagged Player
 * enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelLoadTrigger : MonoBehaviour
{
	public float levelToLoad;

	public LevelLoadTrigger()
	{
	}

	public virtual void OnTriggerEnter(Collider collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			UnityEngine.Application.LoadLevel((int)this.levelToLoad);
		}
	}

	public virtual void Main()
	{
	}
}
