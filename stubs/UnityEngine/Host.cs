// Not an engine class: the stand-in engine's handle for the program that hosts it, which runs frames,
// gives them input, reads the level that a script asked for and clears the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>What the last frame's OnGUI pass drew.</summary>
		public static readonly List<string> drawn = new List<string>();
		/// <summary>The level asked for by Application.LoadLevel, and whether Application.Quit was called.</summary>
		public static string level;
		public static bool quit;
		/// <summary>The frame's click while no GUI button has used it.</summary>
		internal static bool click;
		static readonly List<(IEnumerator routine, float due)> coroutines = new List<(IEnumerator, float)>();

		/// <summary>At screen pixel x, y from the top left.</summary>
		public static void Click(float x, float y)
		{
			Input.mouseDown = click = true;
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		}

		public static void Key(KeyCode key) => Input.key = key;

		public static void Mouse(float x, float y)
		{
			Input.mouseX = x;
			Input.mouseY = y;
		}

		public static void Clear()
		{
			objects.Clear();
			coroutines.Clear();
			level = null;
		}

		/// <summary>Start, Update, the coroutines that are due, then OnGUI, for scripts on active objects.</summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			var scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var script in scripts.Where(s => s.gameObject.activeSelf && !s.started))
			{
				script.started = true;
				Send(script, "Start");
			}
			foreach (var script in scripts.Where(s => s.gameObject.activeSelf))
				Send(script, "Update");
			var due = coroutines.FindAll(c => c.due <= Time.time);
			coroutines.RemoveAll(c => c.due <= Time.time);
			foreach (var coroutine in due)
				Try(() => Step(coroutine.routine));
			drawn.Clear();
			foreach (var script in scripts.Where(s => s.gameObject.activeSelf))
			{
				GUI.matrix = Matrix4x4.identity;
				Send(script, "OnGUI");
			}
			Input.mouseDown = click = false;
			Input.key = null;
			Mouse(0, 0);
		}

		internal static void Step(IEnumerator routine)
		{
			if (routine.MoveNext())
				coroutines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		/// <summary>Calls the script's method of that name, if it has one; an exception is printed.</summary>
		internal static void Send(Component script, string message)
		{
			var method = script.GetType().GetMethod(message, Any, null, Type.EmptyTypes, null);
			if (method != null)
				Try(() => method.Invoke(script, null));
		}

		static void Try(Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				Console.WriteLine((e as TargetInvocationException)?.InnerException ?? e);
			}
		}
	}
}
