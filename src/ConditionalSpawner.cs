/*
 * After timeOut seconds, counts the objects tagged requiredTag once. If there are at least
 * requiredSurvivors, it replaces this object with newPrefab at the same position and rotation.
 */
using UnityEngine;
using System.Collections;
using Boo;
using UnityScript;
using UnityScript.Lang;
using System;
using System.Collections.Generic;

[System.Serializable]
public class ConditionalSpawner  : MonoBehaviour {
	
public Transform newPrefab;
public float timeOut;
public int requiredSurvivors;
public string requiredTag;

public virtual IEnumerator Start ()
{
    int count = 0;
    yield return new WaitForSeconds(timeOut);
    GameObject[] targets = GameObject.FindGameObjectsWithTag(requiredTag);
    int i = 0;
    // The loop only counts array elements, so count ends equal to targets.Length.
    while (i < targets.Length)
    {
        count++;
        i++;
    }
    // With requiredSurvivors at 0 or below, the test always passes and the swap always happens.
    if (count >= requiredSurvivors)
    {
        Instantiate(newPrefab, this.transform.position, this.transform.rotation);
        Destroy(this.gameObject);
    }
}

public virtual void Main ()
{
}

}
