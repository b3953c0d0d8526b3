/*
 * Trigger version of a timed goal. Every entering object is counted and destroyed, and reaching
 * TargetCount spawns lossPrefab once. WinNow, scheduled by Awake after TimeOut seconds, spawns
 * winPrefab only if no loss has happened.
 */
using System;
using UnityEngine;

[Serializable]
public class TriggerTargetGoal : MonoBehaviour
{
	public float CurrentCount;

	public float TargetCount;

	public Transform lossPrefab;

	public Transform winPrefab;

	public Vector3 positionToInstantiate;

	public Quaternion rotationToInstantiate;

	public float TimeOut;

	public bool alreadyLost;

	public TriggerTargetGoal()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		this.CurrentCount = this.CurrentCount + 1f;
		if (this.CurrentCount >= this.TargetCount && !this.alreadyLost)
		{
			UnityEngine.Object.Instantiate(this.lossPrefab, this.positionToInstantiate, this.rotationToInstantiate);
			this.alreadyLost = true;
		}
		// The entering object is destroyed even when the count is already past the target.
		UnityEngine.Object.Destroy(other.gameObject);
	}

	public virtual void Awake()
	{
		base.Invoke("WinNow", this.TimeOut);
	}

	public virtual void WinNow()
	{
		// A loss before the timeout cancels the win.
		if (!this.alreadyLost)
		{
			UnityEngine.Object.Instantiate(this.winPrefab, this.positionToInstantiate, this.rotationToInstantiate);
		}
	}

	public virtual void Main()
	{
	}
}
