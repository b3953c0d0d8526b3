// Stand-in for the Unity engine (namespace UnityEngine): immediate-mode GUI, events, input, screen,
// time and application. It draws nothing: each call is recorded in StandIn.Host.Drawn, and a
// button returns true in the frame in which the host clicks its label.
using System;
using System.Collections.Generic;
using System.IO;
using StandIn;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle();
	}

	public class GUILayoutOption
	{
		internal readonly float height;
		internal GUILayoutOption(float height) { this.height = height; }
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static Color color = new Color(1, 1, 1, 1);

		internal static void Record(string kind, string text, Rect rect, GUIStyle style = null) =>
			Host.Drawn.Add(new Drawn { Kind = kind, Text = text ?? "", Rect = rect, Font = (style ?? skin?.box)?.font });

		internal static bool Clicked(string label)
		{
			if (Host.click != label || Host.clickTaken) return false;
			return Host.clickTaken = true;
		}

		internal static float Slid(float value)
		{
			int index = Host.controlIndex++;
			return Host.slides.TryGetValue(index, out float set) ? set : value;
		}

		public static void Box(Rect position, string text) => Record("Box", text, position);
		public static void Box(Rect position, string text, GUIStyle style) => Record("Box", text, position, style);
		public static void Box(Rect position, Texture image) => Record("Box", image?.name, position);
		public static void Label(Rect position, string text) => Record("Label", text, position);
		public static void Label(Rect position, string text, GUIStyle style) => Record("Label", text, position, style);
		public static void DrawTexture(Rect position, Texture image) => Record("Texture", image?.name, position);
		/// <summary>
		/// The scale mode is ignored here, and the call records the same as the two-argument
		/// overload, whereas Unity uses the mode to fit the image into the rectangle.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => DrawTexture(position, image);

		public static bool Button(Rect position, string text)
		{
			Record("Button", text, position);
			return Clicked(text);
		}

		public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue)
		{
			Record("Scrollbar", value.ToString(), position);
			return Slid(value);
		}
	}

	public static class GUILayout
	{
		static readonly Stack<Rect> areas = new Stack<Rect>();
		static Rect Area => areas.Count > 0 ? areas.Peek() : new Rect(0, 0, Screen.width, Screen.height);

		public static void BeginArea(Rect screenRect) => areas.Push(screenRect);
		public static void EndArea() { if (areas.Count > 0) areas.Pop(); }
		public static GUILayoutOption Height(float height) => new GUILayoutOption(height);

		/// <summary>
		/// Layout options such as Height are ignored, and every layout control is recorded with the
		/// whole current area as its rectangle, whereas Unity stacks layout controls one below
		/// another inside the area.
		/// </summary>
		public static bool Button(string text, params GUILayoutOption[] options)
		{
			GUI.Record("Button", text, Area);
			return GUI.Clicked(text);
		}

		public static bool Toggle(bool value, string text, params GUILayoutOption[] options)
		{
			GUI.Record("Toggle", (value ? "[x] " : "[ ] ") + text, Area);
			return GUI.Clicked(text) ? !value : value;
		}

		public static void Label(string text, params GUILayoutOption[] options) => GUI.Record("Label", text, Area);
		public static void Box(string text, params GUILayoutOption[] options) => GUI.Record("Box", text, Area);

		public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options)
		{
			GUI.Record("Slider", value.ToString(), Area);
			return GUI.Slid(value);
		}
	}

	public enum EventType { Layout, KeyDown }

	public class Event
	{
		public EventType type = EventType.Layout;
		public string key = "";

		/// <summary>The host's key press in the frame of the press, else a layout event.</summary>
		public static Event current => Host.keyEvent ?? new Event();
		public static Event KeyboardEvent(string key) => new Event { type = EventType.KeyDown, key = key.ToLowerInvariant() };
		public override bool Equals(object obj) => obj is Event e && e.type == type && e.key == key;
		public override int GetHashCode() => HashCode.Combine(type, key);
	}

	public static class Input
	{
		public static bool GetKey(string name) => Host.Keys.Contains(name);
		/// <summary>
		/// An axis the host has not set reads 0 here, whereas Unity throws for an axis name that is
		/// not set up in its input settings.
		/// </summary>
		public static float GetAxis(string axisName) => Host.Axes.TryGetValue(axisName, out float v) ? v : 0;
		public static bool GetButton(string buttonName) => Host.Buttons.Contains(buttonName);
		/// <summary>True in the first frame the host holds the button.</summary>
		public static bool GetButtonDown(string buttonName) => Host.Buttons.Contains(buttonName) && !Host.lastButtons.Contains(buttonName);
	}

	public struct Resolution
	{
		public int width, height;
	}

	public static class Screen
	{
		public static int width = 1920, height = 1080;
		public static Resolution currentResolution = new Resolution { width = 1920, height = 1080 };
		public static bool showCursor = true;
		public static bool fullScreen;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup => Host.realtime;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";
		public static bool isLoadingLevel { get; internal set; }

		/// <summary>The folder that the PERSISTENT_DATA_PATH setting names, else "data" in the working folder.</summary>
		public static string persistentDataPath =>
			Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") is string path && path != "" ? path : Path.GetFullPath("data");

		public static void LoadLevel(string name) => Request(name);
		public static void LoadLevel(int index) => Request(index);
		static void Request(object level) { Host.pendingLevel = level; isLoadingLevel = true; }
		public static void Quit() => Host.QuitRequested = true;
	}
}
