// A plain stand-in for the Unity engine, which is not rebuilt: only the members this project calls, each doing its small real work.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public Vector3 normalized { get { float m = (float)Math.Sqrt(x * x + y * y + z * z); return m > 0 ? new Vector3(x / m, y / m, z / m) : zero; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch { public Vector3 position; public TouchPhase phase; }

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
	}

	public static class Time { public static float deltaTime, time; }

	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out int value) ? value : defaultValue;
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public class Transform { public GameObject gameObject; public Vector3 position; }

	public class GameObject
	{
		public static readonly List<GameObject> all = new List<GameObject>();
		public string name;
		public Transform transform;
		public GameObject(string name) { this.name = name; transform = new Transform { gameObject = this }; all.Add(this); }
	}

	public struct Ray { public Vector3 origin; }

	public struct RaycastHit { public Transform transform; }

	/// <summary>
	/// This stub does no projection: the screen point itself becomes the ray origin, unlike Unity.
	/// </summary>
	public class Camera { public Ray ScreenPointToRay(Vector3 p) => new Ray { origin = p }; }

	public static class Physics
	{
		/// <summary>
		/// Here the ray's direction and colliders are ignored; the first object whose x and y lie
		/// within 0.5 of the origin is the hit.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			GameObject found = GameObject.all.Find(o => Math.Abs(o.transform.position.x - ray.origin.x) <= 0.5f && Math.Abs(o.transform.position.y - ray.origin.y) <= 0.5f);
			hit = new RaycastHit { transform = found?.transform };
			return found != null;
		}
	}

	public class Animator
	{
		public string trigger = "";
		public void SetTrigger(string name) => trigger = name;
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour
	{
		readonly List<(IEnumerator routine, float due)> routines = new List<(IEnumerator, float)>();

		public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds)); }

		public void StopAllCoroutines() => routines.Clear();

		/// <summary>
		/// Each call gives a new T here, whereas Unity returns the component already attached.
		/// </summary>
		public T GetComponent<T>() where T : new() => new T();

		public void SendMessage(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);

		public void Frame(float seconds)
		{
			Time.time += seconds;
			Time.deltaTime = seconds;
			SendMessage("Update");
			foreach (var due in routines.FindAll(r => r.due <= Time.time))
			{
				routines.Remove(due);
				StartCoroutine(due.routine);
			}
		}
	}
}
