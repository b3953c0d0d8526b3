/*
 * Gives game tests a shared base that resets mutable static state between tests and isolates file
 * output. The static Start snapshot is taken once, after every class constructor has run. Each
 * test's constructor copies it back, points the persistent data path at a fresh temporary folder
 * and wires the Main Menu scene loader. Helpers build scene objects, write and read data files,
 * and check what Host drew or played. Because statics are process-wide, the assembly attribute
 * runs tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, fresh game statics and its own data folder.</summary>
public abstract class SceneTest : IDisposable
{
	/// <summary>
	/// A new uniquely named folder for each test instance, created before the constructor body
	/// runs.
	/// </summary>
	protected readonly string Data = Directory.CreateTempSubdirectory("immune").FullName;

	protected SceneTest()
	{
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Data);
		Host.Reset(7);
		// Arrays are cloned again so that one test's element writes never reach the snapshot or
		// the next test.
		foreach (var start in Start) start.Key.SetValue(null, start.Value is System.Array a ? a.Clone() : start.Value);
		// This is set after the restore loop, which would otherwise put back the snapshot's path.
		Load_Achievements.path = Application.persistentDataPath;
		Host.PlaceScene = level => { if (level == "Main Menu") Scenes.MainMenu(); };
	}

	/// <summary>The game's static fields as they are when the program starts.</summary>
	static readonly Dictionary<FieldInfo, object> Start = typeof(Main_Menu).Assembly.GetTypes()
		.SelectMany(t => { RuntimeHelpers.RunClassConstructor(t.TypeHandle); return t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic); })
		.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null) is System.Array a ? a.Clone() : f.GetValue(null));

	/// <summary>
	/// Removes the folder along with everything the test wrote.
	/// </summary>
	public void Dispose() => Directory.Delete(Data, true);

	protected string FilePath(string name) => Path.Combine(Data, name);
	/// <summary>
	/// Each argument becomes one line through ToString, so Write("a", 3, true) stores "3" and
	/// "True".
	/// </summary>
	protected void Write(string name, params object[] lines) => File.WriteAllLines(FilePath(name), lines.Select(l => l.ToString()));
	protected string[] Read(string name) => File.ReadAllLines(FilePath(name));

	/// <summary>A scene object with the component; set gives its inspector values before it wakes.</summary>
	protected static T Obj<T>(string tag = "Untagged", Vector3 at = default, Action<T> set = null) where T : Component
	{
		var g = new GameObject(typeof(T).Name) { tag = tag };
		g.transform.position = at;
		var c = g.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}

	/// <summary>Places one object as a scene load does, then wakes it.</summary>
	protected static T Put<T>(string tag = "Untagged", Vector3 at = default, Action<T> set = null) where T : Component
	{
		T made = null;
		// made is set only inside the callback, so it stays null if Host.Place never runs it.
		Host.Place(() => made = Obj(tag, at, set));
		return made;
	}

	protected static GameObject Thing(string tag, Vector3 at = default)
	{
		var g = new GameObject(tag) { tag = tag };
		g.transform.position = at;
		return g;
	}

	protected static Transform Prefab(string tag = "Spawned")
	{
		var p = Host.Prefab(tag);
		p.tag = tag;
		return p.transform;
	}

	/// <summary>
	/// Keeps three decimals, so 1.23456f becomes 1.235f.
	/// </summary>
	protected static float Round(float value) => (float)Math.Round(value, 3);
	/// <summary>
	/// Compares the distance between the vectors, so an offset of (0.006, 0.008, 0) has length 0.01
	/// and still passes.
	/// </summary>
	protected static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f) => Assert.True((expected - actual).magnitude <= tolerance, $"expected {expected}, got {actual}");
	protected static int Count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;
	protected static bool Shows(string text) => Host.Drawn.Any(d => d.Text == text);
	protected static Texture2D Blank(string name) => Scenes.Blank(name);
	protected static Texture2D[] Blanks(string name, int count) => Scenes.Blanks(name, count);
	protected static AudioClip Clip(string name) => new AudioClip(name, 1);
	/// <summary>
	/// One-shots with a null clip are skipped rather than throwing.
	/// </summary>
	protected static bool Played(string clip) => Host.OneShots.Any(s => s.Clip?.name == clip);
	protected static string Level => Application.loadedLevelName;
	protected static Main_Menu Menu => (Main_Menu)UnityEngine.Object.FindObjectOfType(typeof(Main_Menu));

	protected static void OpenMenu() => Host.Open("Main Menu", Scenes.MainMenu);
}
