/*
 * Spawns newPrefab once, at this object's position and rotation, timeOut seconds after Awake. It
 * can detach the children first. The spawner itself stays in the scene.
 */
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;
using System;

[System.Serializable]
public class TimedObjectproducer2  : MonoBehaviour {
	
public float timeOut;
public bool detachChildren;
public Transform newPrefab;

public TimedObjectproducer2 ()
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
    Instantiate(newPrefab, this.transform.position, this.transform.rotation);
}

public virtual void Main ()
{
}
}
