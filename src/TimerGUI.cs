/*
 * Counts an integer timeOut down by one per second, shows it in a box, and spawns defeatPrefab
 * once when it reaches zero, if loseOnTimer is set.
 */
using UnityEngine;
using System.Collections;
using Boo;
using UnityScript;
using UnityScript.Lang;
using System;
using System.Collections.Generic;

[System.Serializable]
public class TimerGUI  : MonoBehaviour {
	
public int timeOut;
public GUISkin timerSkin;
public int areaX;
public int areaY;
public Transform defeatPrefab;
public bool loseOnTimer;
private bool canCount;
private bool hasLost;

public TimerGUI ()
{
    loseOnTimer = true;
    canCount = true;
}

public virtual void Update ()
{
    // canCount gates Update, so only one CountDown is waiting at any time.
    if (!canCount)
    {
    }
    else
    {
        StartCoroutine(CountDown());
    }
}

public virtual void OnGUI ()
{
    GUI.skin = timerSkin;
    // The box is anchored at 70% of screen width and 5% of screen height.
    GUI.Box(new Rect(Screen.width*0.7f, Screen.height*0.05f, areaX, areaY), "Time Remaining: " + timeOut);
    // OnGUI can run several times a frame, so hasLost keeps the defeat spawn to a single one.
    if(timeOut == 0 && !hasLost && loseOnTimer)
    {
        Instantiate(defeatPrefab, Vector3.zero, Quaternion.identity);
        hasLost = true;
    }
    else
    {
    }
}

public virtual IEnumerator CountDown ()
{
    // The count stops at zero and never goes negative from there.
    if(timeOut != 0)
    {
        timeOut--;
    }
    else
    {
    }
    canCount = false;
    // Each tick is one scaled second plus up to a frame, because Update restarts the coroutine
    // only on its next call.
    yield return new WaitForSeconds(1.0f);
    canCount = true;
}
public virtual void Main ()
{
}
}
