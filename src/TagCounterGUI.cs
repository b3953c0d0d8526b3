/*
 * Every GUI pass, counts the objects carrying targetTag and shows the number between message and
 * message2. The box sits at 60% of screen width and 10% of screen height.
 */
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;
using System;

[System.Serializable]
public class TagCounterGUI  : MonoBehaviour {
	
public int areaX;
public int areaY;
public string message;
public string message2;
public string targetTag;
public int areaPosX;
public int areaPosY;
public GUISkin counterSkin;

public TagCounterGUI ()
{
}

public virtual void OnGUI ()
{
    int count = 0;
    GUI.skin = counterSkin;
    // The tag search runs on every OnGUI call, which can happen several times a frame.
    GameObject[] targets = GameObject.FindGameObjectsWithTag(targetTag);
    int i = 0;
    while (i < targets.Length)
    {
        count++;
        i++;
    }
    // The size is areaX by areaY pixels. The text is plain concatenation, so message "Enemies: "
    // and count 3 give "Enemies: 3" followed by message2.
    GUI.Box(new Rect(Screen.width*0.6f, Screen.height*0.1f, areaX, areaY), message + count + message2);
}

public virtual void Main ()
{
    areaPosX = (int)(Screen.width*0.6f);
    areaPosY = (int)(Screen.height*0.1f);
}
}
