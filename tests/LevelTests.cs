/*
 * Tests for the win and loss rules of levels and the HUD they draw. Goal components are fed
 * Trigger and Collide events, or tagged objects placed with Thing, and the tests count spawned
 * prefabs by name and check the loaded level. HUD tests check drawn text and rectangles through
 * Shows and Host.Drawn, assuming the default 1920-pixel screen width.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Level rules and HUD.</summary>
public class LevelTests : SceneTest
{
	[Fact]
	public void CollisionCounterLoadsAtTheExactCount()
	{
		var counter = Put<CollisionCounter>(set: c => { c.TargetCount = 2; c.levelToLoad = 5; });
		// The first Cell brings the count to 1 of 2, so loadedLevel stays 0. The second reaches
		// TargetCount and level 5 loads on the next frame.
		Host.Trigger(counter.gameObject, Thing("Cell"));
		Host.Frame();
		Assert.Equal(0, Application.loadedLevel);
		Host.Trigger(counter.gameObject, Thing("Cell"));
		Host.Frame();
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void CollisionCounter4CountsTaggedEntriesAndLosesOnce()
	{
		var counter = Put<CollisionCounter4>(set: c => { c.TargetCount = 2; c.targetTag = "Bacterium"; c.lossPrefab = Prefab("Loss"); });
		// Only the three Bacterium entries count, giving 3. Passing TargetCount 2 spawns Loss
		// once, and the third entry must not spawn it again.
		foreach (var tag in new[] { "Cell", "Bacterium", "Cell", "Bacterium", "Bacterium" }) Host.Trigger(counter.gameObject, Thing(tag));
		Assert.Equal((3f, 1), (counter.CurrentCount, Count("Loss")));
	}

	[Fact]
	public void TargetGoalsLoseAtTheTargetAndWinAfterTimeOut()
	{
		var collision = Put<CollisionTargetGoal>(set: c => { c.TargetCount = 2; c.TimeOut = 1; c.lossPrefab = Prefab("Loss"); c.winPrefab = Prefab("Win"); });
		var trigger = Put<TriggerTargetGoal>(set: c => { c.TargetCount = 2; c.TimeOut = 1; c.lossPrefab = Prefab("Loss 2"); c.winPrefab = Prefab("Win 2"); });
		Host.Collide(collision.gameObject, Thing("Cell"), Vector3.zero);
		Host.Trigger(trigger.gameObject, Thing("Cell"));
		Host.Frame();
		// A count of 0 for Cell shows that objects entering either goal are removed, while one hit
		// each stays below TargetCount 2.
		Assert.Equal((0, 0, 0), (Count("Cell"), Count("Loss"), Count("Loss 2")));
		// Two more hits reach TargetCount on both goals, and each spawns its own loss prefab.
		// After the 1 s TimeOut only CollisionTargetGoal also spawns its win; TriggerTargetGoal
		// does not win after it has lost.
		for (int i = 0; i < 2; i++)
		{
			Host.Collide(collision.gameObject, Thing("Cell"), Vector3.zero);
			Host.Trigger(trigger.gameObject, Thing("Cell"));
		}
		Host.Run(1.05f);
		Assert.Equal((1, 1, 1, 0), (Count("Loss"), Count("Win"), Count("Loss 2"), Count("Win 2")));
	}

	[Fact]
	public void TriggerTargetGoalWinsWithoutALoss()
	{
		Put<TriggerTargetGoal>(set: c => { c.TargetCount = 2; c.TimeOut = 1; c.winPrefab = Prefab("Win"); });
		// With no entries the win waits for TimeOut: 0.95 s falls short of 1 s, and 0.1 s more
		// passes it.
		Host.Run(0.95f);
		Assert.Equal(0, Count("Win"));
		Host.Run(0.1f);
		Assert.Equal(1, Count("Win"));
	}

	[Fact]
	public void DestroyOnMinAndMax()
	{
		var virus = Thing("Virus");
		Thing("Bacterium");
		// DestroyOnMin watches Bacterium and Virus with targetMin 1, and DestroyOnMax caps
		// Bacterium at 2. With one of each alive, neither rule fires.
		var min = Put<DestroyOnMin>(set: d => { d.targetTag = "Bacterium"; d.target2Tag = "Virus"; d.targetMin = 1; d.newPrefab = Prefab("Cleared"); });
		var max = Put<DestroyOnMax>(set: d => { d.enemyTag = "Bacterium"; d.enemyMax = 2; d.newPrefab = Prefab("Overrun"); });
		Host.Frame();
		Assert.Equal((0, 0), (Count("Cleared"), Count("Overrun")));
		Object.Destroy(virus);
		Host.Frame(2);
		Assert.Equal((1, 0), (Count("Cleared"), Count("Overrun")));
		// A second Bacterium reaches enemyMax 2, so Overrun spawns. Both components are then gone,
		// which is why they compare equal to null.
		Thing("Bacterium");
		Host.Frame(2);
		Assert.Equal((1, 1), (Count("Cleared"), Count("Overrun")));
		Assert.True(min == null && max == null);
	}

	[Fact]
	public void ThreeTagWinCheckUsesTheEnemyChoice()
	{
		Main_Menu.enemyChoice = 2;
		var virus = Thing("Virus");
		Thing("Bacterium 2");
		// All three tags name Bacterium 2, which stays alive, yet only the Virus holds back the
		// win. With enemyChoice 2 the check follows the Virus.
		Put<ThreeTagWinCheck>(set: t => { t.targetTag = t.target2Tag = t.target3Tag = "Bacterium 2"; t.newPrefab = Prefab("Win"); });
		Host.Run(1.2f);
		Object.Destroy(virus);
		Host.Run(0.9f);
		Assert.Equal(0, Count("Win"));
		// 0.9 s after the destroy is not enough. One more frame of 0.2 s makes 1.1 s, and Win
		// appears.
		Host.FrameTime = 0.2f;
		Host.Frame();
		Assert.Equal(1, Count("Win"));
	}

	[Fact]
	public void DefeatRestartSpawnsDefeatOnceAndRestarts()
	{
		(Screen.width, Screen.height) = (1280, 720);
		Put<Pausemenu>(set: p => { p.thisLevel = "Level 7"; p.objectives = new string[0]; });
		Put<DefeatRestart>(set: d => { d.gameObject.AddComponent<AudioSource>(); d.targetTag = "Player"; d.newPrefab = Prefab("Defeat"); d.click = Clip("click"); });
		// No Player-tagged object exists, yet three frames still spawn Defeat only once.
		Host.Frame(3);
		Assert.Equal(1, Count("Defeat"));
		var button = Host.Drawn.Single(d => d.Text == "Restart Mission").Rect;
		Assert.Equal((512f, 360f, 256f, 36f), (button.x, button.y, button.width, button.height));
		Host.Click("Restart Mission");
		Host.Run(0.2f);
		Assert.True(Played("click"));
		Assert.Equal("Level 7", Level);
	}

	[Fact]
	public void TimerCountsDownAndLosesOnce()
	{
		// After one frame the remaining time is just under 3 and is shown as 2, so the display
		// drops the fraction. About 1.9 s shows 1; running past zero shows 0 and spawns Defeat
		// once.
		Put<TimerGUI>(set: t => { t.timeOut = 3; t.defeatPrefab = Prefab("Defeat"); });
		Host.Frame();
		Assert.True(Shows("Time Remaining: 2"));
		Host.Run(1.05f);
		Assert.True(Shows("Time Remaining: 1"));
		Host.Run(2);
		Assert.True(Shows("Time Remaining: 0"));
		Assert.Equal(1, Count("Defeat"));
	}

	[Fact]
	public void HudCounters()
	{
		Thing("Virus");
		Thing("Virus");
		Thing("Bacterium");
		Put<TagCounterGUI>(set: t => { t.message = "Viruses: "; t.message2 = " left"; t.targetTag = "Virus"; });
		var bar = Put<ObjectiveProgressBar>(set: b => { b.tags = new[] { "Virus", "Bacterium" }; b.max = 4; b.emptyTexture = Blank("empty"); b.fillTexture = Blank("fill"); });
		Host.Frame(12);
		Assert.True(Shows("Viruses: 2 left"));
		// Two Virus plus one Bacterium is 3 of max 4, so the fill is 0.7 * 1920 * 3 / 4 = 1008
		// pixels wide.
		Assert.Equal(0.7f * 1920 * 3 / 4, Host.Drawn.First(d => d.Text == "fill").Rect.width, 1);
	}

	/// <summary>
	/// Builds a camera, a Player and an Info_On_Cell with id 4 inside Host.Place. The cell is
	/// captured through the closure so the caller gets its GameObject; delay chooses whether the
	/// box waits delayTime.
	/// </summary>
	GameObject PutCellScene(bool delay)
	{
		GameObject cell = null;
		Host.Place(() =>
		{
			Obj<Camera>(at: new Vector3(0, 0, -10)).gameObject.name = "Main Camera";
			Thing("Player", new Vector3(0, 0, -5));
			cell = Obj<Info_On_Cell>(at: new Vector3(2, 0, 0), set: i => { i.id = 4; i.radius = 6; i.info = "A macrophage"; i.skin = new GUISkin(); i.infoFont = new Font { name = "cell font" }; i.delay = delay; i.delayTime = 1; }).gameObject;
		});
		return cell;
	}

	[Fact]
	public void InfoOnCellShowsOncePerCell()
	{
		PutCellScene(false);
		Host.Frame();
		var box = Host.Drawn.First(d => d.Text == "A macrophage");
		Assert.Equal(("cell font", 0.05f * 1920), (box.Font.name, box.Rect.x));
		// Showing the box marks cell 4 as encountered, hides the HUD and sets timeScale to 0;
		// Continue restores both.
		Assert.True(Main_Menu.cellsEncountered[4] && Main_Menu.hideHUD);
		Assert.Equal(0f, Time.timeScale);
		Host.Click("Continue");
		Host.Frame();
		Assert.False(Shows("A macrophage") || Main_Menu.hideHUD);
		Assert.Equal(1f, Time.timeScale);
		// A second cell with the same id draws nothing, because cellsEncountered[4] is already
		// set. Reopening the menu with firstOpen false saves that flag as "1".
		PutCellScene(false);
		Host.Frame();
		Assert.False(Shows("A macrophage"));
		Main_Menu.firstOpen = false;
		OpenMenu();
		Assert.Equal("1", Read("cells_encountered")[4]);
	}

	[Fact]
	public void InfoOnCellWaitsWhenDelayed()
	{
		PutCellScene(true);
		// delayTime is 1: the box is hidden at 0.9 s and shown at 1.1 s.
		Host.Run(0.9f);
		Assert.False(Shows("A macrophage"));
		Host.Run(0.2f);
		Assert.True(Shows("A macrophage"));
	}
}
