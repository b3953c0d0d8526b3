/*
 * Loads the scene named levelToLoad timeOut seconds after Start, by calling LoadNow through
 * Invoke, which runs on scaled game time.
 */
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;
using System;

[System.Serializable]
public class DelayedLevelLoader  : MonoBehaviour {
	
public string levelToLoad;
public float timeOut;

public DelayedLevelLoader ()
{
    levelToLoad = "Main Menu";
    timeOut = 1;
}

public virtual void Start ()
{
    Invoke("LoadNow", timeOut);
}

public virtual void LoadNow ()
{
    Application.LoadLevel(levelToLoad);
}

public virtual void Main ()
{
}
}
