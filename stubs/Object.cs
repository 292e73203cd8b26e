// Stand-in for Unity's scene objects (UnityEngine.Object, GameObject, Component, Transform, MonoBehaviour):
// the hierarchy, components and lookups that the game calls; Host runs them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// A destroyed object tests false, as in Unity.
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public static Object Instantiate(Object original) { return Host.Clone(original); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Host.Clone(original);
			Transform t = copy is GameObject g ? g.transform : ((Component)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object o) { Host.doomed.Add(o); }

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		internal Object Copy() { return (Object)MemberwiseClone(); }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		internal bool prefab;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActiveRecursively(bool state)
		{
			foreach (GameObject g in Tree())
				g.activeSelf = state;
			if (state)
				Host.Wake(this);
		}

		internal IEnumerable<GameObject> Tree()
		{
			yield return this;
			foreach (Transform child in transform.children.ToArray())
				foreach (GameObject g in child.gameObject.Tree())
					yield return g;
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		/// <summary>
		/// Hidden children are included, unlike Unity's GetComponentsInChildren, which by default
		/// leaves out inactive objects.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component { return Tree().SelectMany(g => g.components.OfType<T>()).ToArray(); }

		/// <summary>
		/// A message that no script takes is dropped silently, whereas Unity's SendMessage logs an
		/// error by default.
		/// </summary>
		public void SendMessage(string method)
		{
			if (activeInHierarchy)
				foreach (MonoBehaviour s in components.OfType<MonoBehaviour>().ToArray())
					Host.Call(s, method);
		}

		public void SendMessageUpwards(string method)
		{
			for (Transform t = transform; t != null; t = t.parent)
				t.gameObject.SendMessage(method);
		}

		// A name, or a path "A/B/C" that the object's own path ends with.
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			return Host.objects.FirstOrDefault(g => g.activeInHierarchy && Ends(g.transform, path));
		}

		static bool Ends(Transform t, string[] path)
		{
			for (int i = path.Length - 1; i >= 0; i--, t = t.parent)
				if (t == null || t.name != path[i])
					return false;
			return true;
		}

		/// <summary>
		/// A tag that is not defined gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			return Host.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Animation animation { get { return gameObject.animation; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(string method) { Host.Call(this, method); }
	}

	public sealed class Transform : Component
	{
		internal Transform up;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		Vector3 scale { get { return up == null ? localScale : Vector3.Mul(up.scale, localScale); } }

		public Vector3 position
		{
			get { return up == null ? localPosition : up.position + up.rotation * Vector3.Mul(up.scale, localPosition); }
			set { localPosition = up == null ? value : Vector3.Div(Quaternion.Inverse(up.rotation) * (value - up.position), up.scale); }
		}

		public Quaternion rotation
		{
			get { return up == null ? localRotation : up.rotation * localRotation; }
			set { localRotation = up == null ? value : Quaternion.Inverse(up.rotation) * value; }
		}

		// Setting the parent keeps the world position and rotation.
		public Transform parent
		{
			get { return up; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (up != null)
					up.children.Remove(this);
				up = value;
				if (value != null)
					value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
		public void Translate(Vector3 translation) { position = position + TransformDirection(translation); }
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public Transform FindChild(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
				t = t?.children.FirstOrDefault(c => c.name == part);
			return t;
		}
	}
}
