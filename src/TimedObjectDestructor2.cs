using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;
using System;

[System.Serializable]
public class TimedObjectDestructor2  : MonoBehaviour {
	
public float timeOut;
public bool detachChildren;
public Transform explosionPrefab;

public TimedObjectDestructor2 ()
{
    timeOut = 1.0f;
}

public virtual void Update ()
{
    // Scheduled once, on the first frame, so one call destroys the object after timeOut.
    if (!IsInvoking("DestroyNow")) Invoke("DestroyNow", timeOut);
}

public virtual void DestroyNow ()
{
    // Detaching first keeps the children in the scene after this object is destroyed.
    if(detachChildren)
    {
        this.transform.DetachChildren();
    }
    Instantiate(explosionPrefab, this.transform.position, this.transform.rotation);
    DestroyObject(this.gameObject);
}

public virtual void Main ()
{
}
}
