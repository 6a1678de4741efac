// Stand-in for the part of the Unity player that runs a scene: it keeps the scene's objects and
// runs one frame at a time, as the host (the example, or a test) asks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly Dictionary<GameObject, float> destroyAt = new Dictionary<GameObject, float>();

		// An object kept as a prefab: it is not in the scene and does not run; copies of it do.
		public static GameObject Prefab(string name)
		{
			var prefab = new GameObject(name);
			scene.Remove(prefab);
			return prefab;
		}

		// One frame: the clock moves on by deltaTime, the keys went down in it, each script of every
		// live, active object gets Start once and then Update, and the objects whose time has come
		// are removed.
		public static void Frame(float deltaTime, params string[] keys)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Input.keysDown = keys;
			MonoBehaviour[] scripts = Object.FindObjectsOfType<MonoBehaviour>();
			foreach (MonoBehaviour script in scripts.Where(s => !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in scripts)
				Call(script, "Update");
			foreach (GameObject due in destroyAt.Where(d => d.Value <= Time.time).Select(d => d.Key).ToArray())
				Remove(due);
		}

		// Empties the scene and sets the clock back, as a new level or test starts.
		public static void Reset()
		{
			scene.Clear();
			destroyAt.Clear();
			Time.time = 0;
			Input.keysDown = new string[0];
		}

		// Unity calls these messages by name, public or not.
		static void Call(MonoBehaviour script, string message)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
			if (method != null)
				method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		// A second Destroy of the same object keeps the earlier time.
		internal static void Destroy(GameObject target, float time)
		{
			if (!destroyAt.TryGetValue(target, out float earlier) || time < earlier)
				destroyAt[target] = time;
		}

		static void Remove(GameObject target)
		{
			scene.Remove(target);
			destroyAt.Remove(target);
			target.transform.parent = null;
			foreach (Transform child in target.transform.children.ToArray())
				Remove(child.gameObject);
		}
	}
}
