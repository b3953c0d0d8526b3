// The start. The engine is not here, so this program does its part through the stand-in in
// stubs/: it opens the "Main Menu" scene with the objects and inspector values that the scene
// gives them (blank placeholder art), runs frames, prints the GUI as text whenever it changes and
// clicks the button or toggle named by each line of standard input.
using System;
using System.Linq;
using StandIn;
using UnityEngine;

public static class Scenes
{
	public static Texture2D Blank(string name) => new Texture2D(1, 1) { name = name };
	public static Texture2D[] Blanks(string name, int count) => Enumerable.Range(0, count).Select(i => Blank(name + " " + i)).ToArray();

	/// <summary>The objects of the "Main Menu" scene: the menu, and the music player with the loading screen.</summary>
	public static void MainMenu()
	{
		var menu = new GameObject("Menu").AddComponent<Main_Menu>();
		menu.beep = new AudioClip("beep", 0.2f);
		menu.menuSkin = new GUISkin();
		menu.style = new GUIStyle();
		menu.creditStyle = new GUIStyle();
		menu.settingsFile = "settings";
		menu.achievementTitles = new[] { "Immune System Soldier", "Immune System General", "Champion of Health", "The Deadly Wave", "On Guard", "Pandemic" };
		menu.achievementGraphics = Blanks("achievement", 6);
		menu.achievementIncompleteGraphics = Blanks("achievement incomplete", 6);
		menu.completeGraphic = Blank("complete");
		menu.incompleteGraphic = Blank("incomplete");
		menu.materials = new[] { new Material { name = "material" } };
		menu.images = new Texture2D[0];
		menu.entries = new string[0];
		menu.altFont = new Font { name = "alternative font" };
		menu.creditCategories = new string[0];

		var player = new GameObject("Music");
		var music = player.AddComponent<Music>();
		music.music = new[] { new AudioClip("track 0", 120), new AudioClip("track 1", 120) };
		music.delay = 2;
		LoadingScreen(player.AddComponent<Loading_Screen>());
	}

	/// <summary>The loading screen's inspector values: blank art, a slot for each level and no text.</summary>
	public static void LoadingScreen(Loading_Screen loading)
	{
		loading.levelLocs = new Vector2[13];
		loading.backgrounds = Blanks("background", 1);
		loading.selectedLvl = Blank("selected level");
		loading.lockedLvl = Blank("locked level");
		loading.completedLvl = Blank("completed level");
		loading.style = new GUIStyle();
		loading.style2 = new GUIStyle();
		loading.skin = new GUISkin();
		loading.beep = new AudioClip("beep", 0.2f);
		loading.levelTitles = new string[15];
		loading.levelDescriptions = new string[26];
		loading.captions = new string[26];
		loading.images = Blanks("level image", 26);
	}
}

public static class Program
{
	public static void Main()
	{
		Host.Reset();
		Host.PlaceScene = level => { if (level == "Main Menu") Scenes.MainMenu(); };
		Host.Open("Main Menu");
		string shown = null, level = Application.loadedLevelName;
		Action run = () =>
		{
			for (int i = 0; i < 30; i++)
			{
				Host.Frame();
				if (Application.loadedLevelName != level) Console.WriteLine("== level loaded: " + (level = Application.loadedLevelName));
				string screen = Host.ScreenText();
				if (screen != shown) Console.WriteLine("-- screen --\n" + (shown = screen));
			}
		};
		run();
		for (string line; (line = Console.ReadLine()) != null;)
		{
			string label = line.Trim();
			if (label == "") continue;
			Console.WriteLine("> " + label);
			if (!Host.Click(label)) Console.WriteLine("(nothing labelled \"" + label + "\" on screen)");
			run();
			if (Host.QuitRequested) { Console.WriteLine("== quit"); break; }
		}
	}
}
