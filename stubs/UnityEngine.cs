// Stand-in for the Unity engine (UnityEngine), the host of these scripts, which cannot run here.
// It holds only the members that the scripts, the example and the tests call: objects and their
// components, the transform, the maths, the clock, keys, prefs and the application. There is no
// rendering, physics or asset; a clip has no length, so a queued clip waits behind the playing one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		// Copies the original's object into the running scene at the given place; each component
		// gets the original's public field values, with references inside the object pointed at the
		// copy. For a component, the copy's matching component is returned.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name);
			var copies = new Dictionary<Object, Object> { { source, copy }, { source.transform, copy.transform } };
			foreach (Component component in source.components)
				if (!(component is Transform))
					copies[component] = copy.AddComponent(component.GetType());
			foreach (KeyValuePair<Object, Object> pair in copies)
				foreach (FieldInfo field in pair.Key.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					object value = field.GetValue(pair.Key);
					if (value is Object reference && copies.ContainsKey(reference))
						value = copies[reference];
					field.SetValue(pair.Value, value);
				}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copies[original];
		}

		// The typed form, which the scripts' calls pick: a copy of a GameObject is a GameObject.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Instantiate((Object)original, position, rotation);
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		// The object and its children leave the scene at the end of the frame in which t has passed.
		public static void Destroy(Object obj, float t)
		{
			Host.Destroy((GameObject)obj, Time.time + t);
		}

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return Host.scene.Where(o => o.active).SelectMany(o => o.components).OfType<T>().ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		public bool active = true;
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();

		// A new object joins the running scene.
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Transform : Component
	{
		Vector3 worldPosition;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Quaternion rotation { get; set; } = Quaternion.identity;

		// Children move with their parent.
		public Vector3 position
		{
			get { return worldPosition; }
			set
			{
				Vector3 shift = value - worldPosition;
				worldPosition = value;
				foreach (Transform child in children)
					child.position += shift;
			}
		}

		// The child keeps its world position.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		// Moves along the object's own rotation.
		public void Translate(float x, float y, float z)
		{
			position += rotation * new Vector3(x, y, z);
		}
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.tag == "MainCamera"); }
		}
	}

	public class Animation : Behaviour
	{
		readonly Queue<string> queued = new Queue<string>();

		// For the host: the clip playing and those waiting behind it.
		public string playingClip { get; private set; }

		public IEnumerable<string> queuedClips
		{
			get { return queued; }
		}

		public bool IsPlaying(string name)
		{
			return playingClip == name;
		}

		public void CrossFade(string animation, float fadeLength = 0.3F)
		{
			playingClip = animation;
			queued.Clear();
		}

		public void CrossFadeQueued(string animation)
		{
			if (playingClip == null)
				playingClip = animation;
			else
				queued.Enqueue(animation);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity
		{
			get { return new Quaternion(0, 0, 0, 1); }
		}

		// Rotates v: with t = 2 (q × v), the result is v + w t + q × t.
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3(v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz, v.z + q.w * tz + q.x * ty - q.y * tx);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F3}, {1:F3}, {2:F3}, {3:F3})", x, y, z, w);
		}
	}

	public static class Mathf
	{
		public static float Ceil(float f)
		{
			return (float)Math.Ceiling(f);
		}

		public static float Max(float a, float b)
		{
			return Math.Max(a, b);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		public static float value
		{
			get { return (float)generator.NextDouble(); }
		}

		public static float Range(float min, float max)
		{
			return min + value * (max - min);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Input
	{
		internal static string[] keysDown = new string[0];

		public static bool GetKeyDown(string name)
		{
			return keysDown.Contains(name);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	// A device would hand the address to its store app and load the level's scene; here both are
	// written to the console, and the host builds the level's objects itself.
	public static class Application
	{
		public static int loadedLevel { get; private set; }

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Console.WriteLine("LoadLevel " + index);
		}
	}
}
