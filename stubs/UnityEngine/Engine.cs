// Stands in for the Unity engine's time, screen, input, application, settings, log and immediate GUI:
// a plain stand-in, not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime, time, timeScale = 1;
	}

	/// <summary>The player's screen.</summary>
	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public enum KeyCode
	{
		Escape = 27
	}

	/// <summary>What the host gives to the frame that it runs next.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool mouseDown;
		internal static KeyCode? key;
		internal static float mouseX, mouseY;

		public static bool GetKeyDown(KeyCode code) => key == code;

		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

		public static float GetAxis(string axisName) => axisName == "Mouse X" ? mouseX : axisName == "Mouse Y" ? mouseY : 0;
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Host.level = name;

		/// <summary>No browser here: the link is printed.</summary>
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

		public static void Quit() => Host.quit = true;
	}

	/// <summary>Kept in memory.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var value) ? value : defaultValue;

		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin
	{
	}

	public class Texture : Object
	{
	}

	/// <summary>Keeps what each OnGUI pass draws in Host.drawn, in screen pixels through the matrix.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;

		public static void Box(Rect position, string text, GUIStyle style = null) => Draw("box", position, text, style);

		public static void Label(Rect position, string text, GUIStyle style) => Draw("label", position, text, style);

		public static void DrawTexture(Rect position, Texture image) => Draw("texture", position, image?.name, null);

		/// <summary>True for the first button drawn under the frame's click.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			var onScreen = Draw("button", position, text, style);
			if (!Host.click || !onScreen.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0)))
				return false;
			Host.click = false;
			return true;
		}

		static Rect Draw(string kind, Rect position, string text, GUIStyle style)
		{
			var from = matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
			var to = matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
			var onScreen = new Rect(from.x, from.y, to.x - from.x, to.y - from.y);
			Host.drawn.Add($"{kind} {style?.name} \"{text}\" at {onScreen}");
			return onScreen;
		}
	}
}
