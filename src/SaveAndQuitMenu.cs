/*
 * Shows Continue and Save and Quit buttons centred just above the middle of the screen. Continue
 * loads nextLevel. Save and Quit writes a three-line save file to the persistent data folder and
 * then returns to the main menu. Both buttons load their scene only after a beep and a 0.35 s
 * wait.
 */
using System;
using System.Collections;
using System.IO;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class SaveAndQuitMenu : MonoBehaviour
{
	public AudioClip beep;

	public GUISkin menuSkin;

	public float areaWidth;

	public float areaHeight;

	public string nextLevel;

	public string fileName;

	public string thisLevel;

	public SaveAndQuitMenu()
	{
		fileName = "save";
	}

	public virtual void Awake()
	{
		UnityEngine.Screen.showCursor = true;
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = menuSkin;
		float areaX = UnityEngine.Screen.width * 0.5f - this.areaWidth * 0.5f;
		float areaY = UnityEngine.Screen.height * 0.42f - this.areaHeight * 0.5f;
		GUILayout.BeginArea(new Rect(areaX, areaY, this.areaWidth, this.areaHeight));
		if (GUILayout.Button("Continue", new GUILayoutOption[0]))
		{
			StartCoroutine(this.OpenLevel(this.nextLevel));
		}
		if (GUILayout.Button("Save and Quit", new GUILayoutOption[0]))
		{
			// Uses the same folder Load_Achievements reads from, creating it if it is absent.
			string saveDir = Load_Achievements.path;
			if (!Directory.Exists(saveDir))
			{
				Directory.CreateDirectory(saveDir);
			}
			// Any previous save is deleted first, so the new file holds only this save.
			if (File.Exists(RuntimeServices.op_Addition(RuntimeServices.op_Addition(saveDir, "/"), this.fileName)))
			{
				File.Delete(RuntimeServices.op_Addition(RuntimeServices.op_Addition(saveDir, "/"), this.fileName));
			}
			StreamWriter streamWriter = File.CreateText(RuntimeServices.op_Addition(RuntimeServices.op_Addition(saveDir, "/"), this.fileName));
			// The line order is scene name, then enemyChoice, then randomEnemy; any reader of the
			// save must follow it.
			streamWriter.WriteLine(this.thisLevel);
			streamWriter.WriteLine(Main_Menu.enemyChoice);
			streamWriter.WriteLine(Main_Menu.randomEnemy);
			streamWriter.Close();
			// The writer is closed before the scene change starts.
			StartCoroutine(this.OpenLevel("Main Menu"));
		}
		GUILayout.EndArea();
	}

	public virtual IEnumerator OpenLevel(string level)
	{
		audio.PlayOneShot(beep);
		yield return new WaitForSeconds(0.35f);
		UnityEngine.Application.LoadLevel(level);
	}

	public virtual void Main()
	{
	}
}
