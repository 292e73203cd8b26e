// Stand-in for Unity's runtime services (UnityEngine.Time, Screen, Input, Application, PlayerPrefs, Debug,
// WaitForSeconds, GUI, GUILayout, GUIStyle, Texture) and, in Host, the engine's side that a start or a test drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 800 by 480, unlike Unity, where these give the real screen size.
		/// </summary>
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public static class Input
	{
		public static Vector3 acceleration { get { return Host.acceleration; } }

		public static float GetAxis(string axisName)
		{
			float value;
			// An axis never set gives 0 here, unlike Unity, which throws for an axis that is not
			// set up.
			return Host.axes.TryGetValue(axisName, out value) ? value : 0;
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Host.pending = name; }
		public static void Quit() { Host.quit = true; }
	}

	// Kept in a plain file of "key<TAB>value" lines, so that what is saved outlasts a run.
	public static class PlayerPrefs
	{
		internal static string file = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
				return values;
			}
		}

		internal static void Reload() { values = null; }

		public static int GetInt(string key, int defaultValue = 0)
		{
			string s;
			int v;
			return Values.TryGetValue(key, out s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			string s;
			float v;
			return Values.TryGetValue(key, out s) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }

		static void Set(string key, string value)
		{
			Values[key] = value;
			// Each set rewrites the whole file at once, whereas Unity keeps changes in memory
			// until PlayerPrefs.Save or the application quits.
			File.WriteAllLines(file, Values.Select(p => p.Key + "\t" + p.Value));
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// A button is down while the host's pointer is pressed inside it (screen points, top left at 0, 0).
	public static class GUI
	{
		/// <summary>
		/// True on every frame the pointer is held inside, unlike Unity's GUI.Button, which is true
		/// once when a click ends inside it.
		/// </summary>
		public static bool Button(Rect position, string text) { return Host.Pressed(position); }
		public static bool RepeatButton(Rect position, string text, GUIStyle style) { return Host.Pressed(position); }
	}

	// Lays its buttons from the top left down, each as wide as the screen.
	public static class GUILayout
	{
		internal static float top;

		public static bool Button(string text, params GUILayoutOption[] options)
		{
			// Only the first option is read, always as a height, and every button spans the screen
			// width, whereas Unity sizes buttons from their content and all options.
			float height = options.Length > 0 ? options[0].height : 20;
			top += height;
			return Host.Pressed(new Rect(0, top - height, Screen.width, height));
		}

		public static GUILayoutOption Height(float height) { return new GUILayoutOption { height = height }; }
	}

	public class GUILayoutOption
	{
		internal float height;
	}

	public class GUIStyle
	{
	}

	public class Texture : Object
	{
	}

	// The engine's side: scenes, frames, input devices. Not Unity API: the start and the tests drive it.
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wake;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static int frame;
		internal static string pending;

		public static string scene { get; private set; }
		public static bool quit;
		public static bool pressed;
		public static Vector3 pointer;
		public static Vector3 acceleration;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static void Scene(string name, Action build) { scenes[name] = build; }

		public static void Prefs(string file)
		{
			PlayerPrefs.file = file;
			PlayerPrefs.Reload();
		}

		// Takes a built object out of the scene: it is kept only to be copied.
		public static void Prefab(GameObject original)
		{
			foreach (GameObject g in original.Tree())
			{
				g.prefab = true;
				objects.Remove(g);
			}
		}

		public static void Load(string name)
		{
			pending = null;
			string found = scenes.Keys.FirstOrDefault(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
			if (found == null)
			{
				Console.WriteLine("No scene " + name);
				return;
			}
			foreach (GameObject g in objects)
				Gone(g);
			objects.Clear();
			routines.Clear();
			doomed.Clear();
			touching.Clear();
			scene = found;
			Console.WriteLine("Loaded scene " + found);
			scenes[found]();
			foreach (GameObject g in objects.ToArray())
				Wake(g);
		}

		// Sends a message to every script of the scene's shown objects (an NGUI button's press).
		public static void Send(string message)
		{
			foreach (MonoBehaviour s in Scripts().ToArray())
				Call(s, message);
		}

		/// <summary>
		/// Unity steps physics and sends trigger events before Update, and also calls FixedUpdate
		/// and LateUpdate. This Step moves bodies and checks triggers after Update and coroutines,
		/// and calls neither.
		/// </summary>
		public static void Step(float deltaTime)
		{
			if (pending != null)
				Load(pending);
			frame++;
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour s in Scripts())
			{
				Awaken(s);
				if (!s.started)
				{
					s.started = true;
					Call(s, "Start");
				}
			}
			foreach (MonoBehaviour s in Scripts())
				if (s.started)
					Call(s, "Update");
			foreach (Routine r in routines.ToArray())
				if (r.frame < frame && Time.time >= r.wake)
				{
					if (r.owner && r.owner.gameObject.activeInHierarchy)
						Advance(r);
					else
						routines.Remove(r);
				}
			foreach (Rigidbody b in objects.ToArray().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody>()))
				b.Move(Time.deltaTime);
			Triggers();
			foreach (MonoBehaviour s in Scripts())
			{
				GUILayout.top = 0;
				Call(s, "OnGUI");
			}
			foreach (Object o in doomed.ToArray())
			{
				if (o is GameObject g)
				{
					g.transform.parent?.children.Remove(g.transform);
					foreach (GameObject d in g.Tree())
						Gone(d);
				}
				else if (o is Component c)
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			doomed.Clear();
			objects.RemoveAll(g => g.destroyed);
		}

		static void Gone(GameObject g)
		{
			g.destroyed = true;
			foreach (Component c in g.components)
				c.destroyed = true;
		}

		static IEnumerable<MonoBehaviour> Scripts()
		{
			foreach (GameObject g in objects.ToArray())
				if (g.activeInHierarchy)
					foreach (MonoBehaviour s in g.components.OfType<MonoBehaviour>().ToArray())
						if (s.enabled)
							yield return s;
		}

		internal static IEnumerable<Collider> Colliders()
		{
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled);
		}

		// A pair that begins to overlap calls OnTriggerEnter on both sides; one side must move (a body or a controller).
		static void Triggers()
		{
			// Any overlapping pair fires, with no isTrigger check, and no OnTriggerExit or
			// OnTriggerStay is sent, unlike Unity.
			Collider[] all = Colliders().OrderBy(c => c.min.z).ToArray();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length && all[j].min.z <= all[i].max.z; j++)
				{
					Collider a = all[i], b = all[j];
					if (!a.Overlaps(b) || (a.rigidbody == null && b.rigidbody == null && !(a is CharacterController) && !(b is CharacterController)))
						continue;
					now.Add((a, b));
					now.Add((b, a));
					if (touching.Contains((a, b)))
						continue;
					Enter(a, b);
					Enter(b, a);
				}
			touching = now;
		}

		static void Enter(Collider self, Collider other)
		{
			foreach (MonoBehaviour s in self.gameObject.components.OfType<MonoBehaviour>().ToArray())
				Call(s, "OnTriggerEnter", other);
		}

		internal static bool Pressed(Rect r) { return pressed && r.Contains(pointer); }

		// Calls a script's method by name, private ones too; one that returns IEnumerator runs as a coroutine.
		// An exception is logged and the game goes on, as in Unity.
		internal static void Call(MonoBehaviour s, string method, params object[] args)
		{
			MethodInfo m;
			if (!methods.TryGetValue((s.GetType(), method), out m))
				methods[(s.GetType(), method)] = m = s.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || !s.enabled || !s.gameObject.activeInHierarchy)
				return;
			try
			{
				if (m.Invoke(s, m.GetParameters().Length == 0 ? null : args) is IEnumerator body)
				{
					Routine r = new Routine { owner = s, body = body };
					routines.Add(r);
					Advance(r);
				}
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("Exception in " + s.GetType().Name + "." + method + ": " + e.InnerException);
			}
		}

		static void Advance(Routine r)
		{
			try
			{
				if (!r.body.MoveNext())
				{
					routines.Remove(r);
					return;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("Exception in " + r.owner.GetType().Name + " coroutine: " + e);
				routines.Remove(r);
				return;
			}
			r.frame = frame;
			r.wake = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
		}

		// Awake for the shown scripts of an object and its children that have not had it.
		internal static void Wake(GameObject root)
		{
			foreach (GameObject g in root.Tree())
				if (!g.prefab && g.activeInHierarchy)
					foreach (MonoBehaviour s in g.components.OfType<MonoBehaviour>().ToArray())
						Awaken(s);
		}

		static void Awaken(MonoBehaviour s)
		{
			if (!s.awoken)
			{
				s.awoken = true;
				Call(s, "Awake");
			}
		}

		// Copies the whole hierarchy, its components and their fields; references inside it point at the copies.
		internal static Object Clone(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = Copy(source, map);
			foreach (object o in map.Values)
				for (Type t = o.GetType(); t != null; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(o), to;
						if (v is Object && map.TryGetValue(v, out to))
							f.SetValue(o, to);
					}
			copy.transform.up = null;
			copy.transform.localPosition = source.transform.position;
			copy.transform.localRotation = source.transform.rotation;
			copy.name = source.name + "(Clone)";
			Wake(copy);
			return (Object)map[original];
		}

		static GameObject Copy(GameObject g, Dictionary<object, object> map)
		{
			GameObject n = (GameObject)g.Copy();
			map[g] = n;
			n.prefab = false;
			objects.Add(n);
			n.components = g.components.Select(c =>
			{
				Component k = (Component)c.Copy();
				map[c] = k;
				if (k is MonoBehaviour m)
					m.awoken = m.started = false;
				return k;
			}).ToList();
			((Transform)map[g.transform]).children = g.transform.children.Select(t =>
			{
				Copy(t.gameObject, map);
				return (Transform)map[t];
			}).ToList();
			return n;
		}
	}
}
