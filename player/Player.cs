// The start: does the engine player's part for the stand-in engine in stubs/UnityEngine. It builds the
// scene that a script loads from the real script classes (engine scene files are not written, and
// placeholder objects stand for art), runs frames of 1/30 s and takes the commands typed on its input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Player
{
	const float FrameTime = 1 / 30f;

	static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>
	{
		["Main Menu"] = () =>
		{
			AddSound();
			Add<MainMenu>("MainMenu");
		},
		["SelectGameMode"] = () => Add<SelectGameMode>("SelectGameMode"),
		["SelectObjective"] = () =>
		{
			AddSound();
			var animals = new[] { new GameObject("Animal 0"), new GameObject("Boar"), new GameObject("Animal 2"), new GameObject("Animal 3") };
			animals[1].AddComponent<SelectedBore>();
			Add<NextObjective>("NextObjective").objects = animals;
			Add<Camera>("Main Camera", "MainCamera");
			Add<BoxCollider>("LoadMapTrigger").transform.position = new Vector3(0, 0, 10);
			Add<SelectObjective>("SelectObjective");
		},
		["LevelOnMap"] = () =>
		{
			AddTerrain();
			AddWalker<Boar_Run>("Boar", 20, 20);
			AddWalker<Lion_Walk>("Lion", 60, 20);
			AddWalker<Panther_Walk>("Panther", 20, 60);
			AddWalker<Rabbit_Walk>("Rabbit", 60, 60);
			var tiger = Add<Tiger_Idle>("Tiger", "Enemy");
			tiger.gameObject.AddComponent<Animation>();
			tiger.transform.position = new Vector3(40, 0, 70);
			Add<Camera>("Main Camera", "MainCamera").gameObject.AddComponent<MouseLook>();
			Add<StopWatch>("StopWatch");
			Add<MissionCompletion>("MissionCompletion");
		},
		["EndLessScene"] = () =>
		{
			AddTerrain();
			Add<SpawnStags>("SpawnStags").ZombieActivation = Enumerable.Range(0, 30).Select(i =>
			{
				var stag = new GameObject("Stag " + i) { tag = "Enemy" };
				stag.SetActive(false);
				return stag;
			}).ToArray();
			Add<Camera>("Main Camera", "MainCamera").gameObject.AddComponent<MouseLook>();
		},
	};

	static T Add<T>(string name, string tag = "Untagged") where T : Component, new() =>
		new GameObject(name) { tag = tag }.AddComponent<T>();

	static void AddSound()
	{
		var sound = Add<Sound>("Sound");
		sound.fxSound = Add<AudioSource>("FX");
		sound.backGround = Add<AudioSource>("Music");
	}

	/// <summary>80 by 80, rising steeper along x than along z, so that no waypoint lies level with its animal.</summary>
	static void AddTerrain()
	{
		var terrain = Add<Terrain>("Terrain");
		terrain.heights = new float[,] { { 0, 4, 8 }, { 8, 12, 16 }, { 16, 20, 24 } };
		terrain.cellSize = 40;
	}

	/// <summary>Four waypoints on the ground 15 away on each diagonal, and the speeds that the inspector sets.</summary>
	static void AddWalker<T>(string name, float x, float z) where T : MonoBehaviour, new()
	{
		var walker = Add<T>(name, "Enemy");
		walker.gameObject.AddComponent<Animation>();
		walker.transform.position = new Vector3(x, 0, z);
		typeof(T).GetField("walkSpeed").SetValue(walker, 3f);
		typeof(T).GetField("rotationSpeed").SetValue(walker, 3f);
		for (int i = 0; i < 4; i++)
		{
			var point = new GameObject(name + " waypoint " + i).transform;
			point.position = new Vector3(x + i % 2 * 30 - 15, 0, z + i / 2 * 30 - 15);
			point.position.y = Terrain.activeTerrain.SampleHeight(point.position);
			typeof(T).GetField("target" + i).SetValue(walker, point);
		}
	}

	public static void Load(string level)
	{
		Host.Clear();
		Console.WriteLine("level " + level);
		scenes[level]();
	}

	static void Frame()
	{
		Host.Frame(FrameTime);
		if (Host.quit)
			Console.WriteLine("Quit");
		else if (Host.level != null)
			Load(Host.level);
	}

	/// <summary>Runs one command; false once a script has quit.</summary>
	public static bool Run(string command)
	{
		var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
		switch (words.FirstOrDefault())
		{
			case "click":
				Host.Click(Number(1), Number(2));
				Frame();
				break;
			case "key":
				Host.Key(Enum.Parse<KeyCode>(words[1]));
				Frame();
				break;
			case "mouse":
				Host.Mouse(Number(1), Number(2));
				Frame();
				break;
			case "wait":
				for (int frames = (int)Math.Round(Number(1) / FrameTime); frames > 0 && !Host.quit; frames--)
					Frame();
				break;
			case "hide":
				Host.objects.Find(o => o.name == command.Substring(5).Trim()).SetActive(false);
				break;
			case "show":
				Frame();
				foreach (var drawn in Host.drawn)
					Console.WriteLine(drawn);
				foreach (var o in Host.objects.Where(o => o.activeSelf))
					Console.WriteLine($"object {o.name} at {o.transform.position}"
						+ (o.GetComponent<Animation>() ? " playing " + o.GetComponent<Animation>().clip : "")
						+ (o.GetComponent<AudioSource>()?.isPlaying == true ? " audio playing" : ""));
				break;
		}
		return !Host.quit;
	}

	static void Main(string[] args)
	{
		Load(args.Length > 0 ? args[0] : "Main Menu");
		string command;
		while ((command = Console.ReadLine()) != null && Run(command))
		{
		}
	}
}
