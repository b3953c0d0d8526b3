/*
 * Draws a logo with a fade timeline measured from application start: it fades in over timeToFade,
 * holds for timeBreak, fades out over timeToFade, then stops drawing.
 */
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;
using System;

[System.Serializable]
public class SplashLogo  : MonoBehaviour {
	
public Texture2D logo;
public float timeToFade;
public float timeBreak;

public int logoWidth;
public int logoHeight;

private float alpha;
private int logoX;
private int logoY;

public SplashLogo ()
{
    logoWidth = 1024;
    logoHeight = 1024;
}

public virtual void Awake ()
{
    // This replaces the 1024 default with a square whose side is the screen height.
    logoWidth = Screen.height;
    logoHeight = Screen.height;
}

public virtual void OnGUI ()
{
    // realtimeSinceStartup ignores timeScale and counts from launch, not from scene load.
    if(Time.realtimeSinceStartup >= timeToFade)
    {
    }
    else
    {
        alpha = Time.realtimeSinceStartup / timeToFade;
        GUI.color = new Color(1, 1, 1, alpha);
    }
    if(Time.realtimeSinceStartup <= timeToFade + timeBreak || Time.realtimeSinceStartup > timeToFade * 2 + timeBreak)
    {
    }
    else
    {
        // With timeToFade 2 and timeBreak 1, at t = 4 alpha = 1 - (4 - 3) / 2 = 0.5.
        alpha = 1 - (Time.realtimeSinceStartup - (timeToFade + timeBreak)) / timeToFade;
        GUI.color = new Color(1, 1, 1, alpha);
    }
    // Past 2 * timeToFade + timeBreak, which is 5 seconds in that example, the logo is no longer
    // drawn.
    if(Time.realtimeSinceStartup > 2 * timeToFade + timeBreak)
    {
    }
    else
    {
        GUI.DrawTexture(new Rect(logoX, logoY, logoWidth, logoHeight), logo);
    }
}

public virtual void Main ()
{
    logoX = (int)(Screen.width*0.5f-logoWidth*0.5f);
    logoY = (int)(Screen.height*0.5f-logoHeight*0.5f);
}
}
