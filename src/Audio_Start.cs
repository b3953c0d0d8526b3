/*
 * Keeps this object's AudioSource disabled until some script sets the static start flag, which
 * Update checks each frame.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class Audio_Start : MonoBehaviour
{
	[NonSerialized]
	public static bool start;

	public Audio_Start()
	{
	}

	public virtual void Start()
	{
		audio.enabled = false;
	}

	public virtual void Update()
	{
		if (Audio_Start.start)
		{
			audio.enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
