/*
 * Tests for saved progress and the achievement popups. Counters and flags live in static Main_Menu
 * fields: achievement files load into and save from them. Each Popup instance raises a counter,
 * and the level-end components set levelsComplete, earn achievements, pause time and then load the
 * next level. Expected achievement indices are 0 and 1 for 50 and 200 pathogens, 2 and 3 for
 * levels 11 and 12, 4 for ten random plays and 5 for all 13 levels.
 */
using System.IO;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Progress and achievements.</summary>
public class ProgressTests : SceneTest
{
	[Fact]
	public void AchievementFilesRoundTrip()
	{
		// The last two fields load as pathogensDestroyed and randomPlays, and every third level is
		// complete. The files are deleted before saving, so the compared contents come from the
		// static fields alone.
		object[] achievements = { 1, 0, 1, 0, 1, 0, 42, 3 };
		object[] levels = Enumerable.Range(0, 13).Select(i => (object)(i % 3 == 0 ? 1 : 0)).ToArray();
		Write("achievements", achievements);
		Write("levels_complete", levels);
		Put<Load_Achievements>();
		Assert.Equal((42, 3, true, false), (Main_Menu.pathogensDestroyed, Main_Menu.randomPlays, Main_Menu.levelsComplete[3], Main_Menu.levelsComplete[4]));
		File.Delete(FilePath("achievements"));
		File.Delete(FilePath("levels_complete"));
		Put<Save_Achievements>();
		Assert.Equal(achievements.Select(a => a.ToString()), Read("achievements"));
		Assert.Equal(levels.Select(a => a.ToString()), Read("levels_complete"));
	}

	/// <summary>
	/// Adds T to a prefab named Popup. Each instantiated copy is expected to add one to the counter
	/// that T watches.
	/// </summary>
	static Transform Popup<T>(System.Action<T> set) where T : Component
	{
		var prefab = Prefab("Popup");
		set(prefab.gameObject.AddComponent<T>());
		return prefab;
	}

	[Fact]
	public void PathogenAchievementsAtFiftyAndTwoHundred()
	{
		var prefab = Popup<PathogenAchievement>(p => { p.alert = Clip("alert"); p.achievementImages = Blanks("medal", 2); });
		// 48 + 1 = 49 earns nothing and the next copy reaches 50. The popup is gone after 5 s, and
		// 199 + 1 reaches 200 for the second achievement.
		Main_Menu.pathogensDestroyed = 48;
		Object.Instantiate(prefab);
		Host.Frame();
		Assert.False(Main_Menu.achievementsComplete[0] || Played("alert"));
		Object.Instantiate(prefab);
		Host.Frame();
		Assert.Equal(50, Main_Menu.pathogensDestroyed);
		Assert.True(Main_Menu.achievementsComplete[0] && Played("alert"));
		Assert.True(Shows("Achievement Earned: \nImmune System Soldier") && Shows("medal 0"));
		Host.Run(5);
		Assert.False(Shows("Achievement Earned: \nImmune System Soldier"));
		Main_Menu.pathogensDestroyed = 199;
		Object.Instantiate(prefab);
		Host.Frame();
		Assert.True(Main_Menu.achievementsComplete[1] && Shows("Achievement Earned: \nImmune System General"));
	}

	/// <summary>
	/// Victory is not declared before timeOut 1, so the tests wait 1.2 s before removing the last
	/// enemy.
	/// </summary>
	static VictoryScreen PutVictory() => Put<VictoryScreen>(set: v =>
	{
		v.enemyTags = new[] { "", "", "", "Colony" };
		v.timeOut = 1;
		v.winSound = Clip("win");
		v.beep = Clip("beep");
		v.style = new GUIStyle();
	});

	[Fact]
	public void VictoryWhenNoChosenEnemyIsLeft()
	{
		Main_Menu.enemyChoice = 1;
		var bacterium = Thing("Bacterium 2");
		PutVictory();
		Host.Run(1.2f);
		Assert.False(Shows("Victory!"));
		// With no Bacterium 2 left, Victory appears and randomPlays goes from 0 to 1. The win
		// sound plays only once over several frames.
		Object.Destroy(bacterium);
		Host.Frame(3);
		Assert.True(Shows("Victory!") && Shows("Main Menu"));
		Assert.Equal(1, Main_Menu.randomPlays);
		Assert.Single(Host.OneShots, s => s.Clip.name == "win");
		Host.Click("Main Menu");
		Host.Run(0.4f);
		Assert.Equal("Main Menu", Level);
	}

	[Fact]
	public void VictoryWaitsForTimeOutAndCountsTowardOnGuard()
	{
		// Starting at 9 plays, this victory makes 10 and earns On Guard, achievement 4.
		Main_Menu.enemyChoice = 2;
		Main_Menu.randomPlays = 9;
		Thing("Colony");
		PutVictory();
		Host.Run(1.2f);
		Assert.False(Shows("Victory!"));
		Object.Destroy(GameObject.FindGameObjectWithTag("Colony"));
		Host.Frame(2);
		Assert.True(Shows("Victory!") && Main_Menu.achievementsComplete[4] && Shows("Achievement Earned: \nOn Guard"));
		Assert.Equal(10, Main_Menu.randomPlays);
	}

	[Fact]
	public void OnGuardAchievementAtTenRandomPlays()
	{
		var prefab = Popup<OnGuardAchievement>(p => { p.alert = Clip("alert"); p.achievementImage = Blank("shield"); });
		// 8 + 1 = 9 earns nothing, the second copy reaches 10, and the popup is gone after 5 s.
		Main_Menu.randomPlays = 8;
		Object.Instantiate(prefab);
		Host.Frame();
		Assert.False(Main_Menu.achievementsComplete[4] || Shows("Achievement Earned: \nOn Guard"));
		Object.Instantiate(prefab);
		Host.Frame();
		Assert.Equal(10, Main_Menu.randomPlays);
		Assert.True(Main_Menu.achievementsComplete[4] && Played("alert") && Shows("Achievement Earned: \nOn Guard") && Shows("shield"));
		Host.Run(5);
		Assert.False(Shows("Achievement Earned: \nOn Guard"));
	}

	[Fact]
	public void LoadOnMinCompletesTheLevelWithItsAchievement()
	{
		var bacterium = Thing("Bacterium");
		// Level 11 sets its complete flag and Champion of Health (achievement 2) and sets
		// timeScale to 0. At 2.1 s the level is unchanged but time runs again, and timeOut 0.5
		// then loads level 6.
		Put<LoadOnMin>(set: l => { l.targetTag = "Bacterium"; l.thisLevel = 11; l.levelToLoad = 6; l.timeOut = 0.5f; l.alert = Clip("alert"); l.achievementImages = Blanks("medal", 3); });
		Host.Frame();
		Assert.False(Main_Menu.levelsComplete[11]);
		Object.Destroy(bacterium);
		Host.Frame(2);
		Assert.True(Main_Menu.levelsComplete[11] && Main_Menu.achievementsComplete[2] && Played("alert"));
		Assert.True(Shows("Achievement Earned: \nChampion of Health") && Shows("medal 0"));
		Assert.Equal(0f, Time.timeScale);
		Host.Run(2.1f);
		Assert.Equal((0, 1f), (Application.loadedLevel, Time.timeScale));
		Host.Run(0.5f);
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void LoadOnMinWithoutAchievementLoadsAfterTimeOut()
	{
		// Achievement 3 is already earned, so no popup pauses the game. With no Bacterium present,
		// level 12 is marked within 0.4 s and level 7 loads after timeOut.
		Main_Menu.achievementsComplete[3] = true;
		Put<LoadOnMin>(set: l => { l.targetTag = "Bacterium"; l.thisLevel = 12; l.levelToLoad = 7; l.timeOut = 0.5f; });
		Host.Run(0.4f);
		Assert.True(Main_Menu.levelsComplete[12]);
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(0.2f);
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void AchievementPopupOnThePlayersExit()
	{
		// Levels 0 to 11 are done and achievement 3 is set. A Bacterium at the exit is ignored,
		// while the Player completes level 12, making all 13 levels and Pandemic with medal 2.
		// Level 8 loads between 1.5 s and 2.1 s with time restored.
		for (int i = 0; i < 12; i++) Main_Menu.levelsComplete[i] = true;
		Main_Menu.achievementsComplete[3] = true;
		var exit = Put<AchievementPopup>(set: a => { a.thisLevel = 12; a.levelToLoad = 8; a.alert = Clip("alert"); a.achievementImages = Blanks("medal", 3); });
		Host.Trigger(exit.gameObject, Thing("Bacterium"));
		Assert.False(Main_Menu.levelsComplete[12]);
		Host.Trigger(exit.gameObject, Thing("Player"));
		Host.Frame();
		Assert.True(Main_Menu.levelsComplete[12] && Main_Menu.achievementsComplete[5]);
		Assert.True(Shows("Achievement Earned: \nPandemic") && Shows("medal 2"));
		Host.Run(1.5f);
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(0.6f);
		Assert.Equal((8, 1f), (Application.loadedLevel, Time.timeScale));
	}

	[Fact]
	public void AchievementsForLevelsElevenAndTwelve()
	{
		// Level 11 must earn achievement 2 and level 12 achievement 3. Each exit is destroyed at
		// the end of its pass, so only one AchievementPopup exists at a time.
		foreach (var (level, achievement, text) in new[] { (11, 2, "Champion of Health"), (12, 3, "The Deadly Wave") })
		{
			var exit = Put<AchievementPopup>(set: a => { a.thisLevel = level; a.levelToLoad = 8; a.achievementImages = Blanks("medal", 3); });
			Host.Trigger(exit.gameObject, Thing("Player"));
			Host.Frame();
			Assert.True(Main_Menu.achievementsComplete[achievement] && Shows("Achievement Earned: \n" + text));
			Object.Destroy(exit.gameObject);
		}
	}
}
