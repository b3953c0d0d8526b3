/*
 * Destroys its game object timeOut seconds after Awake. It can first detach the children.
 */
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;
using System;

[System.Serializable]
public class TimedObjectDestructor  : MonoBehaviour {
	
public float timeOut;
public bool detachChildren;

public TimedObjectDestructor ()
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
        // Detached children become root objects, so they survive this object's destruction.
        this.transform.DetachChildren();
    }
    DestroyObject(this.gameObject);
}

public virtual void Main ()
{
}
}
