/*
 * Counts trigger entries from any collider and loads the scene at levelToLoad, truncated to int,
 * when the count equals TargetCount.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CollisionCounter : MonoBehaviour
{
	public float CurrentCount;

	public float TargetCount;

	public float levelToLoad;

	public CollisionCounter()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		this.CurrentCount = this.CurrentCount + 1f;
		// Exact equality: a fractional target, or a count already past it, never triggers the
		// load.
		if (this.CurrentCount == this.TargetCount)
		{
			UnityEngine.Application.LoadLevel((int)this.levelToLoad);
		}
	}

	public virtual void Main()
	{
	}
}
