/*
 * Awake schedules ten spawns of NewPrefab, one per TimeOut field, each with its own random time
 * shift. Each spawn lands at a random point on a disc around this object, in the plane of its
 * right and up axes.
 */
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;
using System;

[System.Serializable]
public class RandomSpawner  : MonoBehaviour {
	
public Transform NewPrefab;
public float randomPositionFactor;
public float randomTimeFactor;
public float TimeOut1;
public float TimeOut2;
public float TimeOut3;
public float TimeOut4;
public float TimeOut5;
public float TimeOut6;
public float TimeOut7;
public float TimeOut8;
public float TimeOut9;
public float TimeOut10;

public virtual void Awake ()
{
    // Each delay is its TimeOut value moved by a random amount in [-randomTimeFactor,
    // randomTimeFactor]. For example, TimeOut1 = 5 with factor 1 gives a delay between 4 and 6.
    // All ten calls are scheduled whatever their values, so exactly ten spawns occur, and fields
    // left at 0 spawn near the start.
    float delay = TimeOut1 + UnityEngine.Random.Range(-randomTimeFactor, randomTimeFactor);
    Invoke("InstantiateNow", delay);
    delay = TimeOut2 + UnityEngine.Random.Range(-randomTimeFactor, randomTimeFactor);
    Invoke("InstantiateNow", delay);
    delay = TimeOut3 + UnityEngine.Random.Range(-randomTimeFactor, randomTimeFactor);
    Invoke("InstantiateNow", delay);
    delay = TimeOut4 + UnityEngine.Random.Range(-randomTimeFactor, randomTimeFactor);
    Invoke("InstantiateNow", delay);
    delay = TimeOut5 + UnityEngine.Random.Range(-randomTimeFactor, randomTimeFactor);
    Invoke("InstantiateNow", delay);
    delay = TimeOut6 + UnityEngine.Random.Range(-randomTimeFactor, randomTimeFactor);
    Invoke("InstantiateNow", delay);
    delay = TimeOut7 + UnityEngine.Random.Range(-randomTimeFactor, randomTimeFactor);
    Invoke("InstantiateNow", delay);
    delay = TimeOut8 + UnityEngine.Random.Range(-randomTimeFactor, randomTimeFactor);
    Invoke("InstantiateNow", delay);
    delay = TimeOut9 + UnityEngine.Random.Range(-randomTimeFactor, randomTimeFactor);
    Invoke("InstantiateNow", delay);
    delay = TimeOut10 + UnityEngine.Random.Range(-randomTimeFactor, randomTimeFactor);
    Invoke("InstantiateNow", delay);
}

public virtual void InstantiateNow ()
{
    // insideUnitCircle gives a point within radius 1, scaled to radius randomPositionFactor. With
    // factor 2, a sample (0.25, -0.5) becomes (0.5, -1).
    Vector2 offset = UnityEngine.Random.insideUnitCircle * randomPositionFactor;
    // The offset runs along the object's right and up axes, not world axes. The example above
    // lands 0.5 units right and 1 unit down.
    Vector3 spawnPosition = this.transform.position + offset.x * this.transform.right + offset.y * this.transform.up;
    // Spawns always take this object's rotation.
    Instantiate(NewPrefab, spawnPosition, this.transform.rotation);
}

public virtual void Main ()
{
}
}
