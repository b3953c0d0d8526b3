/*
 * At Awake it counts the objects tagged targetTag, once. If the count is at most enemyMax, it
 * spawns newPrefab at its own pose after timeOut.
 */
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;
using System;

[System.Serializable]
public class TimedObjectproducer3  : MonoBehaviour {
	
public float timeOut;
public bool detachChildren;
public Transform newPrefab;
public string targetTag;
public int enemyMax;

public TimedObjectproducer3 ()
{
    timeOut = 1.0f;
}

public virtual void Awake ()
{
    int count = 0;
    // This object is counted too if it carries targetTag.
    GameObject[] targets = GameObject.FindGameObjectsWithTag(targetTag);
    int i = 0;
    while (i < targets.Length)
    {
        count++;
        i++;
    }
    // The test is <=, so with enemyMax 5 and five tagged objects it still spawns, which makes six.
    if(count <= enemyMax)
    {
        Invoke("InstantiateNow", timeOut);
    }
    else
    {
    }
}

public virtual void InstantiateNow ()
{
    Instantiate(newPrefab, this.transform.position, this.transform.rotation);
}

public virtual void Main ()
{
}
}
