/*
 * Draws a Main Menu button near the top right of the screen and shows the cursor; pressing the
 * button plays beep and loads the main menu scene after a short wait.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class MainMenuButton : MonoBehaviour
{
	public AudioClip beep;

	public GUISkin menuSkin;

	public float areaWidth;

	public float areaHeight;

	public MainMenuButton()
	{
	}

	public virtual void Awake()
	{
		UnityEngine.Screen.showCursor = true;
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = menuSkin;
		// Centres the areaWidth by areaHeight box on the point at 85% of the width and 17% of the
		// height.
		float areaX = UnityEngine.Screen.width * 0.85f - this.areaWidth * 0.5f;
		float areaY = UnityEngine.Screen.height * 0.17f - this.areaHeight * 0.5f;
		GUILayout.BeginArea(new Rect(areaX, areaY, this.areaWidth, this.areaHeight));
		if (GUILayout.Button("Main Menu", new GUILayoutOption[0]))
		{
			StartCoroutine(this.OpenLevel("Main Menu"));
		}
		GUILayout.EndArea();
	}

	public virtual IEnumerator OpenLevel(string level)
	{
		audio.PlayOneShot(beep);
		// The 0.35 s wait lets the beep be heard before the scene changes; WaitForSeconds counts
		// scaled time, so it does not finish while timeScale is 0.
		yield return new WaitForSeconds(0.35f);
		UnityEngine.Application.LoadLevel(level);
	}

	public virtual void Main()
	{
	}
}
