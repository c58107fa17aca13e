using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads scenes through the player, as the program does, gives it commands and keeps what it prints; a
/// script's exception fails the test.
/// </summary>
public abstract class SceneTest : IDisposable
{
	readonly StringWriter printed = new StringWriter();

	protected SceneTest() => Console.SetOut(printed);

	protected string Printed => printed.ToString();

	/// <summary>The level that the player loaded last.</summary>
	protected string Level => Printed.Split('\n').Last(line => line.StartsWith("level ")).Substring(6).TrimEnd();

	protected static void Open(string scene)
	{
		Host.quit = false;
		Player.Load(scene);
	}

	protected static void Do(params string[] commands)
	{
		foreach (var command in commands)
			Player.Run(command);
	}

	protected static bool Drawn(string start) => Host.drawn.Exists(d => d.StartsWith(start));

	protected static GameObject Named(string name) => Host.objects.Find(o => o.name == name);

	protected static T Find<T>() where T : UnityEngine.Object => (T)UnityEngine.Object.FindObjectOfType(typeof(T));

	/// <summary>Whether the click sound played since the last ask; it is stopped, as the clip's end would.</summary>
	protected static bool ClickSounded(AudioSource fx)
	{
		bool played = fx.isPlaying;
		fx.Stop();
		return played;
	}

	public void Dispose() => Assert.DoesNotContain("Exception", Printed);
}
