/*
 * Spawns newPrefab timeOut seconds after Awake, at this object's position plus offset. It can
 * detach the children first.
 */
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;
using System;

[System.Serializable]
public class TimedObjectproducer4  : MonoBehaviour {
	
public float timeOut;
public bool detachChildren;
public Transform newPrefab;
public Vector3 offset;

public TimedObjectproducer4 ()
{
    timeOut = 1.0f;
}

public virtual void Awake ()
{
    Invoke("DestroyNow", timeOut);
}

public virtual void DestroyNow ()
{
    if(detachChildren)
    {
        this.transform.DetachChildren();
    }
    // offset is added in world space and is not rotated. For example, (0, 2, 0) is always 2 units
    // up, whatever way the spawner faces.
    Instantiate(newPrefab, this.transform.position + offset, this.transform.rotation);
}

public virtual void Main ()
{
}
}
