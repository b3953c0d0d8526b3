/*
 * Shows the cursor and draws a centred "Main Menu" button. Clicking it plays a beep, then loads
 * that scene after a short wait.
 */
using UnityEngine;
using System.Collections;
using Boo;
using UnityScript;
using UnityScript.Lang;
using System;
using System.Collections.Generic;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class LevelExitMenu  : MonoBehaviour {
	
public AudioClip beep;
public GUISkin menuSkin;
public float areaWidth;
public float areaHeight;

public virtual void Awake ()
{
    Screen.showCursor = true;
}

public virtual void OnGUI ()
{
    GUI.skin = menuSkin;
    // The area is centred on screen: an 800-pixel-wide screen with areaWidth 200 gives x = 400 -
    // 100 = 300.
    float x = Screen.width*0.5f-areaWidth*0.5f;
    float y = Screen.height*0.5f-areaHeight*0.5f;
    GUILayout.BeginArea(new Rect(x, y, areaWidth, areaHeight));
    // The button returns true only in the GUI pass that handles the click, so each click starts
    // one coroutine.
    if (GUILayout.Button("Main Menu", new GUILayoutOption[]{GUILayout.Height(50)}))
    {
        StartCoroutine(OpenLevel("Main Menu"));
    }
    else
    {
    }
    GUILayout.EndArea();
}

public virtual IEnumerator OpenLevel (string level)
{
    this.audio.PlayOneShot(beep);
    // The pause lets the beep start before the scene change. WaitForSeconds uses scaled time, so a
    // zero timeScale stalls it.
    yield return new WaitForSeconds(0.35f);
    Application.LoadLevel(level);
}

public virtual void Main ()
{
}

}
