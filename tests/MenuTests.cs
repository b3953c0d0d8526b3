using System.IO;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>Section A of the jobs: menus and saved games.</summary>
public class MenuTests : SceneTest
{
	[Fact]
	public void J1_MainMenuOpensFromTheSavedFiles()
	{
		Write("achievements", 0, 0, 0, 0, 0, 0, 200, 10);
		Write("levels_complete", Enumerable.Range(0, 13).Select(i => i >= 11 ? 1 : 0).Cast<object>().ToArray());
		Write("settings", 1.5, 0, 1, 1, 0.5, 0.25);
		Write("cells_encountered", Enumerable.Range(0, 17).Select(i => i % 2).Cast<object>().ToArray());
		OpenMenu();
		Host.Frame(2);
		Assert.Equal(new[] { true, true, true, true, true, false }, Main_Menu.achievementsComplete);
		Assert.Equal(new[] { "1", "1", "1", "1", "1", "0", "200", "10" }, Read("achievements"));
		Assert.Equal(13, Read("levels_complete").Length);
		Assert.Equal((1.5f, true, 0.5f), (Main_Menu.turnSpeed, Main_Menu.hideHUD, Main_Menu.soundFXVolume));
		var menu = (Main_Menu)Object.FindObjectOfType(typeof(Main_Menu));
		Assert.Equal("Reflective/Bumped Diffuse", menu.materials[0].shader.name);
		Assert.Equal(0.25f, ((Music)Object.FindObjectOfType(typeof(Music))).audio.volume);
		Assert.True(Main_Menu.cellsEncountered[1] && !Main_Menu.cellsEncountered[0]);
		Assert.True(Shows("New Game") && Shows("Quit"));
		Assert.False(Shows("Continue Saved Game"));
		Write("save", "Level 3");
		Host.Frame();
		Assert.True(Shows("Continue Saved Game"));
	}
}
