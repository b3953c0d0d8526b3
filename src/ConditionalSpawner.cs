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

/// <summary>
/// Checks once, after timeOut seconds. If enough objects carry requiredTag, this object is replaced
/// by newPrefab. Otherwise nothing happens.
/// </summary>
public virtual IEnumerator Start ()
{
    int num = 0;
    yield return new WaitForSeconds(timeOut);
    GameObject[] array = GameObject.FindGameObjectsWithTag(requiredTag);
    int num4 = 0;
    while (num4 < array.Length)
    {
        num++;
        num4++;
    }
    // A requiredSurvivors of zero or less always passes.
    if (num >= requiredSurvivors)
    {
        Instantiate(newPrefab, this.transform.position, this.transform.rotation);
        Destroy(this.gameObject);
    }
}

public virtual void Main ()
{
}

}
