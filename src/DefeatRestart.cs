/*
 * Watches the number of objects carrying targetTag. The first time it falls to targetMin or below,
 * Update spawns newPrefab and latches hasDied. While the latch is set and Pausemenu.paused is
 * false, OnGUI draws a restart button that reloads the level named by the scene's Pausemenu
 * through the OpenLevel coroutine.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DefeatRestart : MonoBehaviour
{
    public string targetTag;

    public int targetMin;

    public Transform newPrefab;

    /// <summary>
    /// Set once by Update; it keeps newPrefab from spawning every frame and switches on OnGUI's
    /// button.
    /// </summary>
    private bool hasDied;

    public GUISkin skin;

    private int screenX;

    private int screenY;

    public AudioClip click;

    public void Update()
    {
        int count = 0;
        GameObject[] targets = GameObject.FindGameObjectsWithTag(this.targetTag);
        int i = 0;
        int length = targets.Length;
        while (i < length)
        {
            count++;
            i++;
        }
        bool belowMin = count <= this.targetMin;
        if (belowMin && !this.hasDied)
        {
            UnityEngine.Object.Instantiate(this.newPrefab);
            this.hasDied = true;
        }
    }

    public void OnGUI()
    {
        bool showMenu = !Pausemenu.paused && this.hasDied;
        if (showMenu)
        {
            Screen.showCursor = true;
            GUI.skin = this.skin;
            // The button is 20% of the width and starts at 40%, so it is centred: on 1920 by 1080
            // it spans x 768 to 1152 at y 540.
            bool restartClicked = GUI.Button(new Rect(this.screenX * 0.4f, this.screenY * 0.5f, this.screenX * 0.2f, this.screenY * 0.05f), "Restart Mission");
            if (restartClicked)
            {
                Pausemenu pausemenu = (Pausemenu)UnityEngine.Object.FindObjectOfType(typeof(Pausemenu));
                string level = pausemenu.thisLevel;
                this.StartCoroutine_Auto(this.OpenLevel(level));
            }
        }
    }

    public virtual System.Collections.IEnumerator OpenLevel(string level)
    {
        audio.PlayOneShot(this.click);
        yield return new WaitForSeconds(0.1f);
        Application.LoadLevel(level);
    }

    public void Main()
    {
        this.screenX = Screen.width;
        this.screenY = Screen.height;
    }
}
