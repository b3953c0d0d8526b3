/*
 * Each collision schedules, after timeOut seconds, a spawn of explosionPrefab at the prefab's
 * stored pose. The object is never destroyed, so every collision produces another instance.
 */
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;
using System;

[System.Serializable]
public class TimedObjectproducer  : MonoBehaviour {
	
public float timeOut;
public bool detachChildren;
public Transform explosionPrefab;

public TimedObjectproducer ()
{
    timeOut = 1.0f;
}

public virtual void OnCollisionEnter (Collision collision)
{
    Invoke("DestroyNow", timeOut);
}

public virtual void DestroyNow ()
{
    if(detachChildren)
    {
        this.transform.DetachChildren();
    }
    // With no position given, the new instance keeps the prefab's own transform.
    Instantiate(explosionPrefab);
}

public virtual void Main ()
{
}
}
