// Drives the game as the example does: its scenes, its commands, the host's frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// All game state is static and shared, so the assembly attribute makes tests run one at a time.
/// </summary>
static class Play
{
	/// <summary>
	/// This holds every writable static field as class constructors left it. Readonly statics are
	/// not saved, so their state carries between tests.
	/// </summary>
	static readonly List<(FieldInfo, object)> statics = new List<(FieldInfo, object)>();
	static readonly string prefs = Path.GetTempFileName();
	public static StringWriter output;

	// The game's static state as a new run has it.
	static Play()
	{
		foreach (Type t in typeof(Show).Assembly.GetTypes())
		{
			// Static constructors run first, so the saved values are the initialized ones, not
			// type defaults.
			RuntimeHelpers.RunClassConstructor(t.TypeHandle);
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly)
					statics.Add((f, f.GetValue(null)));
		}
		Scenes.Register();
	}

	public static void Start(string scene)
	{
		foreach ((FieldInfo f, object v) in statics)
			f.SetValue(null, v);
		// Each test gets an empty prefs file, so no saved value leaks in from an earlier test.
		File.WriteAllText(prefs, "");
		Host.Prefs(prefs);
		Time.timeScale = 1;
		Host.pressed = false;
		Host.quit = false;
		Host.axes.Clear();
		Host.acceleration = Vector3.zero;
		Console.SetOut(output = new StringWriter());
		Host.Load(scene);
	}

	// MainGame with tank 1, started from tank select, with no obstacle yet on the first stretch.
	public static void Game()
	{
		Start("testDemo");
		Do("run 0.1", "click PlayClick", "run 0.1");
		foreach (Component c in UnityEngine.Object.FindObjectsOfType<ObstacleLife>().Concat<Component>(UnityEngine.Object.FindObjectsOfType<RagdollControl>()).Concat(UnityEngine.Object.FindObjectsOfType<Jump>()))
			UnityEngine.Object.Destroy(c.gameObject);
		// One frame lets the Destroy calls take effect before the test looks.
		Host.Step(1 / 60f);
	}

	public static void Do(params string[] lines)
	{
		foreach (string line in lines)
			Commands.Run(line);
	}

	public static bool Shown(string name) { return GameObject.Find(name) != null; }
	public static string Label(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }
	public static Transform Car { get { return GameObject.Find("Player/User/car_01").transform; } }
	public static T One<T>() where T : Component { return UnityEngine.Object.FindObjectsOfType<T>()[0]; }

	// A copy of a prefab on the road, that far ahead of the tank.
	public static GameObject Ahead(Transform prefab, float distance)
	{
		// The copy is placed at the car's x and y 3, in the tank's lane; a negative distance puts
		// it behind.
		return ((Transform)UnityEngine.Object.Instantiate(prefab, new Vector3(Car.position.x, 3, Car.position.z + distance), Quaternion.identity)).gameObject;
	}

	// Runs frames until the condition holds, for that many seconds at most.
	public static bool Until(Func<bool> done, float seconds)
	{
		// This runs 60 frames per simulated second, so 2 s is at most 120 steps. The condition is
		// read again after the last step.
		for (int i = 0; i < seconds * 60 && !done(); i++)
			Host.Step(1 / 60f);
		return done();
	}

	// Moves the player past the fifth section, a frame at a time, and gives the name of each section laid.
	public static List<string> Lay(Transform[] sections, int count)
	{
		Transform player = GameObject.FindWithTag("Player").transform;
		List<string> laid = sections.Select(s => s.name).ToList();
		while (laid.Count < count)
		{
			// Each such frame is assumed to lay exactly one section, which goes into the last
			// slot.
			player.position = new Vector3(0, 0, sections[4].position.z + 1);
			Host.Step(1 / 60f);
			laid.Add(sections[sections.Length - 1].name);
		}
		return laid;
	}

	// The zone of each section: the prefix of its name, or the whole name for the sections that open or end one.
	public static string Zones(IEnumerable<string> laid)
	{
		string[] zones = { "forest_", "oldtemple_", "bridge", "trainLand_" };
		// Any other name must start with one of the four prefixes, or First throws.
		return string.Join(" ", laid.Select(n => n.Replace("(Clone)", "")).Select(n => n == "kaichang" || n.Contains("guochang") || n == "BridgeEnd" ? n : zones.First(n.StartsWith)));
	}

	public static string Repeat(string zone, int count) { return string.Join(" ", Enumerable.Repeat(zone, count)); }
}
