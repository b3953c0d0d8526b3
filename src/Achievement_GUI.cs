/*
 * Shows the achievement gallery. Awake first derives achievement flags from the shared Main_Menu
 * counters and level flags. OnGUI then draws the pathogen count and one horizontally scrolled
 * column per title. Each column shows the complete or incomplete graphic and marker chosen by
 * Main_Menu.achievementsComplete at the same index. achievementTitles, both graphic arrays and
 * that flag table must therefore line up by index.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityRuntimeServices = UnityScript.Lang.UnityRuntimeServices;

[Serializable]
public class Achievement_GUI : MonoBehaviour
{
	public GUISkin achievementSkin;

	public string[] achievementTitles;

	public Texture2D[] achievementGraphics;

	public Texture2D[] achievementIncompleteGraphics;

	public Texture2D completeGraphic;

	public Texture2D incompleteGraphic;

	[NonSerialized]
	public static bool[] achievementsComplete = new bool[6];

	[NonSerialized]
	public static int pathogensDestroyed;

	[NonSerialized]
	public static bool[] levelsComplete = new bool[13];

	[NonSerialized]
	public static int randomPlays;

	private int screenX;

	private int screenY;

	/// <summary>
	/// Scrollbar value from 0 to 4; each unit shifts the columns by 0.3 of the screen width, which
	/// is one column.
	/// </summary>
	private float scrollPoint;

	public Achievement_GUI()
	{
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = achievementSkin;
		float scrollOffset = 0f;
		int index = 0;
		UnityEngine.GUI.Box(new Rect(screenX * 0.05f, screenY * 0.05f, screenX * 0.2f, screenX * 0.025f), RuntimeServices.op_Addition("Pathogens Destroyed: ", Main_Menu.pathogensDestroyed));
		for (int i = 0; i < achievementTitles.Length; i = i + 1)
		{
			string title = achievementTitles[i];
			// Example: a screen width of 1000 and a scrollPoint of 2 give an offset of 600 pixels,
			// which moves column 2 to x = 100, where column 0 starts unscrolled.
			scrollOffset = scrollPoint * screenX * 0.3f;
			if (Main_Menu.achievementsComplete[index])
			{
				UnityEngine.GUI.DrawTexture(new Rect(screenX * 0.1f + screenX * 0.3f * index - scrollOffset, screenY * 0.2f, screenX * 0.3f, screenX * 0.3f), achievementGraphics[index], ScaleMode.ScaleToFit);
				UnityEngine.GUI.Box(new Rect(screenX * 0.325f + screenX * 0.3f * index - scrollOffset, screenY * 0.7f, screenX * 0.075f, screenX * 0.075f), completeGraphic);
			}
			if (!Main_Menu.achievementsComplete[index])
			{
				UnityEngine.GUI.DrawTexture(new Rect(screenX * 0.1f + screenX * 0.3f * index - scrollOffset, screenY * 0.2f, screenX * 0.3f, screenX * 0.3f), achievementIncompleteGraphics[index], ScaleMode.ScaleToFit);
				UnityEngine.GUI.Box(new Rect(screenX * 0.325f + screenX * 0.3f * index - scrollOffset, screenY * 0.7f, screenX * 0.075f, screenX * 0.075f), incompleteGraphic);
			}
			UnityEngine.GUI.Box(new Rect(screenX * 0.1f + screenX * 0.3f * index - scrollOffset, screenY * 0.7f, screenX * 0.225f, screenX * 0.075f), title);
			index = index + 1;
		}
		// A visible size of 1 over the range 0 to 4 steps across the columns; the returned value
		// is kept for the next frame's offsets.
		scrollPoint = UnityEngine.GUI.HorizontalScrollbar(new Rect(screenX * 0.05f, screenY * 0.8f, screenX * 0.9f, screenY * 0.05f), scrollPoint, 1f, 0f, 4f);
	}

	public virtual void Awake()
	{
		// Awake only sets flags to true and never clears one, so achievements earned earlier stay
		// set.
		if (Main_Menu.pathogensDestroyed >= 50)
		{
			Main_Menu.achievementsComplete[0] = true;
		}
		if (Main_Menu.pathogensDestroyed >= 200)
		{
			Main_Menu.achievementsComplete[1] = true;
		}
		int completedCount = 0;
		bool[] levels = Main_Menu.levelsComplete;
		for (int i = 0; i < levels.Length; i = i + 1)
		{
			bool levelDone = levels[i];
			if (levelDone)
			{
				completedCount = completedCount + 1;
			}
		}
		// Same 13-level rule that AchievementPopup uses for index 5.
		if (completedCount >= 13)
		{
			Main_Menu.achievementsComplete[5] = true;
		}
		// Levels 12 and 11 map to achievements 3 and 2, the same pairing the popup trigger uses.
		if (Main_Menu.levelsComplete[12])
		{
			Main_Menu.achievementsComplete[3] = true;
		}
		if (Main_Menu.levelsComplete[11])
		{
			Main_Menu.achievementsComplete[2] = true;
		}
		if (Main_Menu.randomPlays >= 10)
		{
			Main_Menu.achievementsComplete[4] = true;
		}
	}

	/// <summary>
	/// Screen size is the game's screen, in a window too.
	/// </summary>
	public virtual void Main()
	{
		screenX = UnityEngine.Screen.width;
		screenY = UnityEngine.Screen.height;
	}
}
