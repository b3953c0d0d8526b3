/*
 * Replaces this object with newPrefab, at the same position and rotation, when an object tagged
 * targetTag enters its trigger.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class SelectiveDestroyCreate : UnityEngine.MonoBehaviour
{
	public string targetTag;

	public UnityEngine.Transform newPrefab;

	public SelectiveDestroyCreate()
	{
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.tag == targetTag)
		{
			UnityEngine.Object.Instantiate(newPrefab, transform.position, transform.rotation);
			// Destroys this object, not the one that entered.
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
