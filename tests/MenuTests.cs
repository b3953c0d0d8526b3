/*
 * Tests the main menu, the in-level menus and the saved-game files by clicking labelled buttons
 * through Host. They then check the loaded Level, the static Main_Menu fields and file contents.
 * Write seeds a file before OpenMenu so the menu loads it on opening, and Read returns a file's
 * fields as strings. Many buttons load their scene after a delay, so Level is checked only after a
 * short Host.Run.
 */
using System.IO;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Menus and saved games.</summary>
public class MenuTests : SceneTest
{
	[Fact]
	public void MainMenuOpensFromTheSavedFiles()
	{
		// The last two achievement fields load as pathogensDestroyed and randomPlays, and levels
		// 11 and 12 are marked complete.
		Write("achievements", 0, 0, 0, 0, 0, 0, 200, 10);
		Write("levels_complete", Enumerable.Range(0, 13).Select(i => i >= 11 ? 1 : 0).Cast<object>().ToArray());
		// The settings fields are read as turnSpeed first, a sound volume fifth and the music
		// volume sixth.
		Write("settings", 1.5, 0, 1, 1, 0.5, 0.25);
		Write("cells_encountered", Enumerable.Range(0, 17).Select(i => i % 2).Cast<object>().ToArray());
		OpenMenu();
		Host.Frame(2);
		// 200 pathogens give flags 0 and 1, levels 11 and 12 give 2 and 3, and 10 plays give 4.
		// Flag 5 stays false, and the updated flags are written back as "1".
		Assert.Equal(new[] { true, true, true, true, true, false }, Main_Menu.achievementsComplete);
		Assert.Equal(new[] { "1", "1", "1", "1", "1", "0", "200", "10" }, Read("achievements"));
		Assert.Equal(13, Read("levels_complete").Length);
		Assert.Equal((1.5f, true, 0.5f), (Main_Menu.turnSpeed, Main_Menu.hideHUD, Main_Menu.soundFXVolume));
		Assert.Equal("Reflective/Bumped Diffuse", Menu.materials[0].shader.name);
		Assert.Equal(0.25f, ((Music)Object.FindObjectOfType(typeof(Music))).audio.volume);
		Assert.True(Main_Menu.cellsEncountered[1] && !Main_Menu.cellsEncountered[0]);
		Assert.True(Shows("New Game") && Shows("Quit"));
		Assert.False(Shows("Continue Saved Game"));
		// Continue Saved Game appears once a save file exists; the next frame shows it.
		Write("save", "Level 3");
		Host.Frame();
		Assert.True(Shows("Continue Saved Game"));
	}

	[Fact]
	public void AllThirteenLevelsGiveTheLastAchievement()
	{
		Write("levels_complete", Enumerable.Repeat((object)1, 13).ToArray());
		Write("achievements", 0, 0, 0, 0, 0, 0, 49, 9);
		OpenMenu();
		// 49 pathogens and 9 plays fall just short of 50 and 10, so flags 0, 1 and 4 stay false.
		// The 13 complete levels still set flags 2, 3 and 5.
		Assert.Equal(new[] { false, false, true, true, false, true }, Main_Menu.achievementsComplete);
	}

	[Fact]
	public void ContinueSavedGameLoadsTheSavedLevelWithItsChoices()
	{
		// The save holds the level name followed by enemyChoice, randomEnemy and cellChoice. The
		// click plays beep and the scene changes only after the delay.
		Write("save", "RI Lymph Node", 2, 3, 1);
		OpenMenu();
		Host.Frame();
		Assert.True(Host.Click("Continue Saved Game"));
		Assert.True(Played("beep"));
		Assert.Equal("Main Menu", Level);
		Host.Run(0.3f);
		Assert.Equal("RI Lymph Node", Level);
		Assert.Equal((2, 3, 1), (Main_Menu.enemyChoice, Main_Menu.randomEnemy, Main_Menu.cellChoice));
	}

	[Fact]
	public void AStoryLevelSaveReadsNoChoices()
	{
		Write("save", "Level 5", 2, 3, 1);
		OpenMenu();
		Host.Frame();
		Host.Click("Continue Saved Game");
		Host.Run(0.3f);
		// For a save naming Level 5 the trailing choices are not applied, so enemyChoice stays 0.
		Assert.Equal(("Level 5", 0), (Level, Main_Menu.enemyChoice));
	}

	[Fact]
	public void NewGameOpensTheTutorialUntilLevelOneIsComplete()
	{
		OpenMenu();
		Host.Frame();
		Host.Click("New Game");
		Host.Run(0.3f);
		Assert.Equal("Tutorial Level", Level);
		// New Game opens the tutorial until levelsComplete[1] is set, and after that it opens
		// level 1.
		Main_Menu.levelsComplete[1] = true;
		Application.LoadLevel("Main Menu");
		Host.Frame();
		Host.Click("New Game");
		Host.Run(0.3f);
		Assert.Equal("Level 1-First Encounter", Level);
	}

	[Fact]
	public void RandomInfectionPageLoadsTheChosenSetting()
	{
		OpenMenu();
		Host.Frame();
		Host.Click("Random Infection");
		Host.Click("Back");
		Host.Frame();
		Assert.True(Shows("New Game"));
		Host.Click("Random Infection");
		// Tissue, Phagocyte and Virus pick setting, cell and enemy, and the last click loads RI
		// Tissue. randomEnemy is random, so only its range is checked.
		foreach (var label in new[] { "Tissue", "Phagocyte", "Virus" }) Assert.True(Host.Click(label));
		Host.Frame();
		Assert.Equal("RI Tissue", Level);
		Assert.Equal((2, 2, false), (Main_Menu.enemyChoice, Main_Menu.cellChoice, Main_Menu.firstOpen));
		Assert.InRange(Main_Menu.randomEnemy, 1, 3);
	}

	[Fact]
	public void RandomInfectionSceneSetsTheChoicesThatTheLevelReads()
	{
		Put<RandomInfectionMenu>(set: m => { m.gameObject.AddComponent<AudioSource>(); m.beep = Clip("beep"); });
		Host.Frame();
		// T Cell is not offered until a setting is picked. Capillary, T Cell and Bacteria give
		// choices of 1 and 1.
		Assert.True(Shows("Capillary") && !Shows("T Cell"));
		foreach (var label in new[] { "Capillary", "T Cell", "Bacteria" }) Assert.True(Host.Click(label));
		Host.Frame();
		Assert.Equal("RI Capillary", Level);
		Assert.Equal(("RI Capillary", 1, 1, false), (Main_Menu.settingChoice, Main_Menu.enemyChoice, Main_Menu.cellChoice, Main_Menu.firstOpen));
		Assert.InRange(Main_Menu.randomEnemy, 1, 3);
	}

	[Fact]
	public void AchievementsPageShowsProgressAndScrolls()
	{
		Write("achievements", 0, 0, 0, 0, 0, 0, 120, 0);
		OpenMenu();
		Host.Frame();
		Host.Click("Achievements");
		Host.Frame();
		Assert.True(Shows("Pathogens Destroyed: 120"));
		Assert.True(Shows("achievement 0") && Shows("achievement incomplete 1") && Shows("Pandemic"));
		float x = Host.Drawn.First(d => d.Text == "Pandemic").Rect.x;
		// 120 pathogens makes flag 0 complete and flag 1 incomplete. Each slider step scrolls 0.3
		// * 1920 = 576 pixels, so a value of 2 moves the titles 1152 pixels left.
		Host.Slide(0, 2);
		Host.Frame(2);
		Assert.Equal(x - 2 * 0.3f * 1920, Host.Drawn.First(d => d.Text == "Pandemic").Rect.x, 1);
		Host.Click("Back");
		Host.Frame();
		Assert.True(Shows("New Game"));
	}

	[Fact]
	public void AchievementGuiShowsTheGamesProgress()
	{
		// 60 pathogens and level 11 give flags 0 and 2 only; a slider value of 1 moves the titles
		// 576 pixels.
		Main_Menu.pathogensDestroyed = 60;
		Main_Menu.levelsComplete[11] = true;
		Put<Achievement_GUI>(set: g =>
		{
			g.achievementTitles = new[] { "a", "b", "c", "d", "e", "f" };
			g.achievementGraphics = Blanks("done", 6);
			g.achievementIncompleteGraphics = Blanks("todo", 6);
			g.completeGraphic = Blank("tick");
			g.incompleteGraphic = Blank("cross");
		});
		Host.Frame();
		Assert.Equal(new[] { true, false, true, false, false, false }, Main_Menu.achievementsComplete);
		Assert.True(Shows("Pathogens Destroyed: 60") && Shows("done 0") && Shows("todo 1") && Shows("done 2"));
		float x = Host.Drawn.First(d => d.Text == "f").Rect.x;
		Host.Slide(0, 1);
		Host.Frame(2);
		Assert.Equal(x - 0.3f * 1920, Host.Drawn.First(d => d.Text == "f").Rect.x, 1);
	}

	[Fact]
	public void GlossaryDrawsEntriesInTheAlternativeFont()
	{
		OpenMenu();
		Menu.entries = new[] { "Macrophage", "B Cell", "Neutrophil" };
		Menu.images = Blanks("cell", 3);
		var skinFont = Menu.menuSkin.box.font = new Font { name = "skin font" };
		Host.Frame();
		Host.Click("Glossary");
		Host.Frame();
		// Entries are drawn in the font named alternative font while the images keep the skin's
		// font. The Same assert shows the skin's box font is put back afterwards.
		Assert.Equal("alternative font", Host.Drawn.First(d => d.Text == "B Cell").Font.name);
		Assert.Equal("skin font", Host.Drawn.First(d => d.Text == "cell 1").Font.name);
		Assert.Same(skinFont, Menu.menuSkin.box.font);
	}

	[Fact]
	public void SettingsPageChangesAndSavesTheSettings()
	{
		OpenMenu();
		Host.Frame();
		Host.Click("Settings");
		Host.Click("Reflective textures on environments");
		Host.Click("Hide HUD while in level");
		// Slider 0 is set to 2, shown as 100% turning speed, and slider 2 to 0.5, shown as 50%
		// music volume.
		Host.Slide(0, 2);
		Host.Slide(2, 0.5f);
		Host.Frame(2);
		Assert.True(Shows("[x] Hide HUD while in level") && Shows("Turning speed: 100%") && Shows("Music volume: 50%"));
		Host.Click("Back");
		// Back saves the settings, switches the environment shader and applies the music volume at
		// once. The 0.5 is compared through ToString, so it follows the current culture's decimal
		// separator.
		Assert.Equal(new[] { "2", "1", "1", "1", "1", 0.5f.ToString() }, Read("settings"));
		Assert.Equal("Reflective/Bumped Diffuse", Menu.materials[0].shader.name);
		Assert.Equal(0.5f, ((Music)Object.FindObjectOfType(typeof(Music))).audio.volume);
		Host.Frame();
		Assert.True(Shows("New Game"));
		Main_Menu.firstOpen = true;
		// With firstOpen true, reopening the main menu reloads the saved values into the static
		// fields.
		Host.Open("Main Menu", Scenes.MainMenu);
		Assert.Equal((2f, true, 0.5f), (Main_Menu.turnSpeed, Main_Menu.hideHUD, Main_Menu.musicVolume));
	}

	[Fact]
	public void ResetCellInformationClearsTheFileAndFlags()
	{
		Write("cells_encountered", Enumerable.Repeat((object)1, 17).ToArray());
		OpenMenu();
		Assert.True(Main_Menu.cellsEncountered.All(c => c));
		Host.Frame();
		Host.Click("Settings");
		// Reset deletes the file and clears all 17 flags.
		Host.Click("Reset Cell Information");
		Assert.False(File.Exists(FilePath("cells_encountered")));
		Assert.True(Main_Menu.cellsEncountered.All(c => !c));
	}

	[Fact]
	public void CreditsPageAndScroll()
	{
		OpenMenu();
		Menu.creditCategories = new[] { "Programming", "Art" };
		Host.Frame();
		Host.Click("Credits");
		Host.Frame();
		Assert.True(Shows("Programming") && Shows("Art") && Shows("Back"));
		var credits = Put<Scroll>(set: s => s.spd = 50);
		Host.Run(1);
		// At spd 50 one second moves the credits up to y 0.05.
		Assert.Equal(0.05f, credits.transform.position.y, 3);
	}

	[Fact]
	public void QuitEndsTheApplication()
	{
		OpenMenu();
		Main_Menu.firstOpen = false;
		Host.Frame();
		Host.Click("Quit");
		// Quit requests the application quit and also sets firstOpen back to true.
		Assert.True(Host.QuitRequested && Main_Menu.firstOpen);
	}

	/// <summary>
	/// Pause menu for Level 3 with one objective and a progress bar counting Bacterium up to 4.
	/// </summary>
	static Pausemenu PutPausemenu() => Put<Pausemenu>(set: p =>
	{
		p.thisLevel = "Level 3";
		p.beep = Clip("beep");
		p.objectives = new[] { "Find bacteria" };
		p.tags = new[] { "Bacterium" };
		p.max = 4;
		p.useProgressBar = true;
		p.label = "Bacteria left";
		p.emptyTexture = Blank("bar");
		p.fillTexture = Blank("fill");
	});

	[Fact]
	public void PauseSaveAndRestart()
	{
		Thing("Bacterium");
		PutPausemenu();
		Host.Frame();
		// Before pausing, the objectives and bar are drawn but Save Game is not.
		Assert.True(Shows("Objectives: \n\n- Find bacteria \n\n") && Shows("Bacteria left") && Shows("bar"));
		Assert.False(Shows("Save Game"));
		// Host.Buttons holds the input buttons pressed for the next frame. It is cleared after one
		// frame so Pause is not read again.
		Host.Buttons.Add("Pause");
		Host.Frame();
		Host.Buttons.Clear();
		Assert.Equal((0f, true), (Time.timeScale, Screen.showCursor));
		(Main_Menu.enemyChoice, Main_Menu.randomEnemy, Main_Menu.cellChoice) = (2, 1, 2);
		// The save holds the level and three choices, and the next frame shows the game resumed
		// with timeScale 1 and the cursor hidden.
		Host.Click("Save Game");
		Assert.Equal(new[] { "Level 3", "2", "1", "2" }, Read("save"));
		Host.Frame();
		Assert.Equal((1f, false), (Time.timeScale, Screen.showCursor));
		Host.Buttons.Add("Pause");
		Host.Frame();
		Host.Click("Restart Mission");
		Host.Run(0.3f);
		Assert.Equal("Level 3", Level);
	}

	[Fact]
	public void ReviewInstructionsHidesTheHudAndQuitOpensTheMenu()
	{
		PutPausemenu();
		// Review Instructions shows the loading screen, hides the HUD and keeps time stopped. The
		// objectives and bar are then not drawn.
		Pausemenu.paused = true;
		Host.Click("Review Instructions");
		Host.Frame();
		Assert.True(Loading_Screen.display && Main_Menu.hideHUD);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Shows("Objectives: \n\n- Find bacteria \n\n") || Shows("Bacteria left"));
		Loading_Screen.display = false;
		Pausemenu.paused = true;
		Host.Click("Quit");
		Host.Run(0.3f);
		Assert.Equal("Main Menu", Level);
	}

	/// <summary>
	/// Scenes.LoadingScreen fills in the rest of the screen; here there are 15 titles and 26
	/// descriptions and captions.
	/// </summary>
	static Loading_Screen PutLoadingScreen() => Put<Loading_Screen>(set: l =>
	{
		Scenes.LoadingScreen(l);
		l.levelTitles = Enumerable.Range(0, 15).Select(i => "Title " + i).ToArray();
		l.levelDescriptions = Enumerable.Range(0, 26).Select(i => "Description " + i).ToArray();
		l.captions = Enumerable.Range(0, 26).Select(i => "Caption " + i).ToArray();
	});

	[Fact]
	public void LoadingScreenShowsTheLevelUntilContinue()
	{
		Host.SceneNames.AddRange(Enumerable.Range(0, 30).Select(i => "Scene " + i));
		// Each loaded scene gets a Pausemenu named after it and an ambience Audio_Start, which the
		// screen must hold silent.
		Host.PlaceScene = level =>
		{
			Obj<Pausemenu>(set: p => { p.thisLevel = level; p.objectives = new string[0]; });
			Obj<Audio_Start>(set: a => a.audio.clip = new AudioClip("ambience", 60));
		};
		Main_Menu.levelsComplete[0] = true;
		PutLoadingScreen();
		// Scene index 3 shows title, description, image and caption 1. The map of 13 slots shows
		// one selected, one completed from levelsComplete[0] and 11 locked.
		Application.LoadLevel(3);
		Host.Frame(2);
		Assert.True(Loading_Screen.display && Main_Menu.hideHUD);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Shows("Title 1") && Shows("Description 1") && Shows("level image 1") && Shows("Caption 1"));
		Assert.Equal((1, 1, 11), (Host.Drawn.Count(d => d.Text == "selected level"), Host.Drawn.Count(d => d.Text == "completed level"), Host.Drawn.Count(d => d.Text == "locked level")));
		var ambience = ((Audio_Start)Object.FindObjectOfType(typeof(Audio_Start))).audio;
		Assert.False(ambience.isPlaying);
		// Continue hides the screen, restores the HUD and timeScale, and starts the ambience.
		Host.Click("Continue");
		Host.Frame();
		Assert.True(!Loading_Screen.display);
		Assert.True(!Main_Menu.hideHUD);
		Assert.True(Time.timeScale == 1);
		Assert.True(ambience.isPlaying);
		Application.LoadLevel("Scene 5");
		Host.Frame(2);
		Assert.False(((Audio_Start)Object.FindObjectOfType(typeof(Audio_Start))).audio.isPlaying);
		// Save and Exit saves the current scene name and loads Main Menu at once, clearing both
		// flags without any delay.
		Host.Click("Save and Exit");
		Assert.Equal("Scene 5", Read("save")[0]);
		Assert.Equal("Main Menu", Level);
		Assert.False(Loading_Screen.display || Main_Menu.hideHUD);
	}

	[Fact]
	public void LevelSlotsOfTheMap()
	{
		var screen = PutLoadingScreen();
		int[] slots = { 0, 1, 1, 1, 2, 2, 3, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8, 8, 8, 9, 9, 10, 10, 11, 11, 12, 13, 14 };
		// PlaceLevel maps scene indices 2 to 30 to these map slots, and some neighbouring indices
		// share a slot.
		Assert.Equal(slots, Enumerable.Range(2, 29).Select(screen.PlaceLevel));
	}

	[Fact]
	public void SaveAndQuitMenu()
	{
		(Main_Menu.enemyChoice, Main_Menu.randomEnemy) = (1, 2);
		// The menu is placed twice. Save and Quit saves the level, enemyChoice and randomEnemy but
		// not cellChoice; Continue opens nextLevel.
		System.Action put = () => Put<SaveAndQuitMenu>(set: m => { m.thisLevel = "Level 3"; m.nextLevel = "Level 4"; m.beep = Clip("beep"); });
		put();
		Host.Click("Save and Quit");
		Assert.Equal(new[] { "Level 3", "1", "2" }, Read("save"));
		Host.Run(0.4f);
		Assert.Equal("Main Menu", Level);
		put();
		Host.Click("Continue");
		Host.Run(0.4f);
		Assert.Equal("Level 4", Level);
	}

	[Fact]
	public void ReturnButtonsOpenTheMainMenu()
	{
		// Both return buttons play their own beep and load Main Menu after the delay.
		Put<MainMenuButton>(set: b => b.beep = Clip("beep"));
		Host.Click("Main Menu");
		Host.Run(0.4f);
		Assert.True(Played("beep"));
		Assert.Equal("Main Menu", Level);
		Application.LoadLevel("Level 9");
		Host.Frame();
		Put<LevelExitMenu>(set: b => b.beep = Clip("beep2"));
		Host.Click("Main Menu");
		Host.Run(0.4f);
		Assert.True(Played("beep2"));
		Assert.Equal("Main Menu", Level);
	}

	[Fact]
	public void SplashAndLevelChanges()
	{
		Put<Make_Fullscreen>();
		Put<SplashLogo>(set: s => { s.logo = Blank("logo"); s.timeToFade = 1; s.timeBreak = 1; });
		Host.Run(0.5f);
		// timeToFade 1 and timeBreak 1: at 0.5 s the logo is halfway in, at 2.5 s halfway out
		// after a one-second hold, and at 3.1 s gone.
		Assert.Equal(0.5f, GUI.color.a, 2);
		Assert.True(Screen.fullScreen && Shows("logo"));
		Host.Run(2);
		Assert.Equal(0.5f, GUI.color.a, 2);
		Host.Run(0.6f);
		Assert.False(Shows("logo"));
		var trigger = Put<LevelLoadTrigger>(set: t => t.levelToLoad = 4);
		// The trigger ignores an Enemy and loads level 4 only for the Player.
		Host.Trigger(trigger.gameObject, Thing("Enemy"));
		Host.Frame();
		Assert.Equal(0, Application.loadedLevel);
		Host.Trigger(trigger.gameObject, Thing("Player"));
		Host.Frame();
		Assert.Equal(4, Application.loadedLevel);
		Put<DelayedLevelLoader>(set: d => d.levelToLoad = "Level 2");
		// The delayed load waits about a second: nothing at 0.9 s, Level 2 at 1.1 s.
		Host.Run(0.9f);
		Assert.Equal(4, Application.loadedLevel);
		Host.Run(0.2f);
		Assert.Equal("Level 2", Level);
	}
}
