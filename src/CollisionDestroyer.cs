/*
 * Each collision schedules a call that, after timeOut seconds, spawns newPrefab at the prefab's
 * own stored pose and then destroys this game object.
 */
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;
using System;

[System.Serializable]
public class CollisionDestroyer  : MonoBehaviour {
	
public Transform newPrefab;
public float timeOut;

public CollisionDestroyer ()
{
    timeOut = 1.0f;
}

public virtual void OnCollisionEnter (Collision collision)
{
    ContactPoint contactPoint = collision.contacts[0];
    // Every collision adds another scheduled call, so several contacts before timeOut can spawn
    // several prefabs.
    Invoke("DestroyNow", timeOut);
}

public virtual void DestroyNow ()
{
    Instantiate(newPrefab);
    DestroyObject(this.gameObject);
}

public virtual void Main ()
{
}
}
