using System.IO;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>Section B of the jobs: progress and achievements.</summary>
public class ProgressTests : SceneTest
{
	[Fact]
	public void J15_AchievementFilesRoundTrip()
	{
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
}
