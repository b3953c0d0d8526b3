/*
 * Runs a timed goal with physics collisions. Each collision is counted and the colliding object
 * destroyed, and reaching TargetCount spawns lossPrefab once. Awake schedules WinNow after TimeOut
 * seconds, and WinNow spawns winPrefab.
 */
using System;
using UnityEngine;

[Serializable]
public class CollisionTargetGoal : MonoBehaviour
{
	public float CurrentCount;

	public float TargetCount;

	public Transform lossPrefab;

	public Transform winPrefab;

	public Vector3 positionToInstantiate;

	public Quaternion rotationToInstantiate;

	public float TimeOut;

	public bool alreadyLost;

	public CollisionTargetGoal()
	{
	}

	public virtual void OnCollisionEnter(Collision other)
	{
		this.CurrentCount = this.CurrentCount + 1f;
		if (this.CurrentCount >= this.TargetCount && !this.alreadyLost)
		{
			UnityEngine.Object.Instantiate(this.lossPrefab, this.positionToInstantiate, this.rotationToInstantiate);
			this.alreadyLost = true;
		}
		// Every colliding object is destroyed, whether or not the loss has already happened.
		UnityEngine.Object.Destroy(other.gameObject);
	}

	public virtual void Awake()
	{
		MonoBehaviour.print("I won");
		base.Invoke("WinNow", this.TimeOut);
	}

	/// <summary>
	/// Called by name through Invoke from Awake; it does not check alreadyLost, so winPrefab spawns
	/// whatever the count.
	/// </summary>
	public virtual void WinNow()
	{
		UnityEngine.Object.Instantiate(this.winPrefab, this.positionToInstantiate, this.rotationToInstantiate);
	}

	public virtual void Main()
	{
	}
}
