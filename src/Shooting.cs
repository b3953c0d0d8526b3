/*
 * Spawns newPrefab at this object's position and rotation whenever the GUI event for the Return
 * key arrives.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class Shooting : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform newPrefab;

	public Shooting()
	{
	}

	public virtual void OnGUI()
	{
		// OnGUI runs once per GUI event, so matching the current event catches the key press.
		if (UnityEngine.Event.current.Equals(UnityEngine.Event.KeyboardEvent("return")))
		{
			UnityEngine.Object.Instantiate(newPrefab, transform.position, transform.rotation);
		}
	}

	public virtual void Main()
	{
	}
}
