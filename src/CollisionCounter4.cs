/*
 * Counts trigger entries by objects tagged targetTag, and spawns lossPrefab once at a fixed
 * position and rotation when the count reaches TargetCount.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CollisionCounter4 : MonoBehaviour
{
	public float CurrentCount;

	public float TargetCount;

	public Transform lossPrefab;

	public Vector3 positionToInstantiate;

	public Quaternion rotationToInstantiate;

	public string targetTag;

	public bool alreadyLost;

	public CollisionCounter4()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == targetTag)
		{
			this.CurrentCount = this.CurrentCount + 1f;
		}
		// Checked on every entry, including untagged ones; alreadyLost keeps the prefab from
		// spawning twice.
		if (this.CurrentCount >= this.TargetCount && !this.alreadyLost)
		{
			UnityEngine.Object.Instantiate(this.lossPrefab, this.positionToInstantiate, this.rotationToInstantiate);
			this.alreadyLost = true;
		}
	}

	public virtual void Main()
	{
	}
}
