// Stand-in for the Unity engine (namespace UnityEngine): objects, components and the services the
// game's scripts call. It runs the scripts as the engine does, without rendering or physics; the
// frame loop and scenes are in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		// A destroyed object tests false, as in the engine.
		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		public static void Destroy(Object obj) => Engine.doomed.Add(obj);
		public static Object Instantiate(Object original) => Engine.Clone(original, null, null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation);
		public static T FindObjectOfType<T>() where T : Object =>
			Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
		internal Object Copy() => (Object)MemberwiseClone();
	}

	public sealed class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		internal bool active = true, asset;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) Engine.Wake(this);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			if (c is MonoBehaviour && activeInHierarchy) Engine.Wake(this);
			return c;
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		/// <summary>
		/// A tag that is not defined gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) => Debug.Log(message);
		public void Invoke(string methodName, float time) => Engine.timers.Add(new Engine.Timer(this, methodName, time, 0));
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.timers.Add(new Engine.Timer(this, methodName, time, repeatRate));
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Timer(this, routine));
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get => parentTransform;
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}
		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}
		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}
		public Vector3 eulerAngles { set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;
		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
		/// <summary>
		/// Only a direct child with exactly this name is found; Unity's lookup also takes a
		/// slash-separated path.
		/// </summary>
		public Transform FindChild(string name) => children.FirstOrDefault(c => c.gameObject.name == name);
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider { }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		// The sum of the forces added; nothing is simulated.
		public Vector3 force;
		public void AddForce(Vector3 f) => force = force + f;
	}

	public class Collision
	{
		public Collider collider { get; }
		internal Collision(Collider collider) { this.collider = collider; }
		public Rigidbody rigidbody => collider.GetComponent<Rigidbody>();
		public Transform transform => collider.transform;
		public GameObject gameObject => collider.gameObject;
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Camera : Behaviour { }
	public class Animator : Behaviour { }
	public class ParticleSystem : Component { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public struct RaycastHit { }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public enum KeyCode { A, D, F, S, W, Escape }

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		/// <summary>
		/// An axis that is not set gives 0 here; Unity throws for an axis missing from its input
		/// settings.
		/// </summary>
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
	}

	public class Logger
	{
		public bool logEnabled = true;
	}

	public static class Debug
	{
		public static readonly Logger logger = new Logger();
		public static void Log(object message) { if (logger.logEnabled) Console.WriteLine(message); }
		public static void LogError(object message) => Log(message);
	}

	// Kept as key=value lines in a text file in the working folder, so progress lasts between runs.
	public static class PlayerPrefs
	{
		public const string File = "PlayerPrefs.txt";

		static Dictionary<string, int> Read() => System.IO.File.Exists(File)
			? System.IO.File.ReadAllLines(File).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();
		static void Write(Dictionary<string, int> prefs) => System.IO.File.WriteAllLines(File, prefs.Select(p => p.Key + "=" + p.Value));

		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => Read().TryGetValue(key, out var v) ? v : defaultValue;
		/// <summary>
		/// Each change is written to the file at once; Unity keeps changes until PlayerPrefs.Save
		/// or quitting.
		/// </summary>
		public static void SetInt(string key, int value) { var p = Read(); p[key] = value; Write(p); }
		public static void DeleteKey(string key) { var p = Read(); p.Remove(key); Write(p); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel => Array.IndexOf(Engine.scenes, loadedLevelName);

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) => Engine.pending = name;
		public static void LoadLevel(int index) => Engine.pending = index >= 0 && index < Engine.scenes.Length ? Engine.scenes[index] : "#" + index;
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
		public static void Quit() { Console.WriteLine("Application.Quit"); Engine.quit = true; }

		// Nothing renders here, so the screenshot is a blank 1x1 placeholder PNG.
		public static void CaptureScreenshot(string filename, int superSize)
		{
			// superSize is ignored; in Unity it multiplies the screenshot's resolution.
			System.IO.File.WriteAllBytes(filename, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII="));
			Console.WriteLine("screenshot " + filename);
		}
	}

	public static class Resources
	{
		// Reads a prefab in Unity's YAML text form from Resources/ beside the program: each
		// GameObject's m_Name and its Transform's m_Father. The prefab is an asset for Instantiate.
		public static Object Load(string path, Type systemTypeInstance)
		{
			// systemTypeInstance is ignored; Unity gives null when the asset is not of that type.
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
			if (!System.IO.File.Exists(file)) return null;
			var names = new Dictionary<string, string>();
			var transforms = new List<(string id, string gameObject, string father)>();
			string id = null;
			foreach (string line in System.IO.File.ReadLines(file).Select(l => l.Trim()))
			{
				string reference = Regex.Match(line, @"fileID: (-?\d+)").Groups[1].Value;
				if (line.StartsWith("--- ")) id = line.Substring(line.IndexOf('&') + 1);
				else if (line.StartsWith("m_Name: ")) names[id] = line.Substring(8);
				else if (line.StartsWith("m_GameObject: ")) transforms.Add((id, reference, "0"));
				else if (line.StartsWith("m_Father: ")) transforms[^1] = (id, transforms[^1].gameObject, reference);
			}
			var made = transforms.ToDictionary(t => t.id, t => new GameObject(names[t.gameObject]));
			foreach (var t in transforms.Where(t => t.father != "0")) made[t.id].transform.parent = made[t.father].transform;
			return Engine.MakeAsset(made[transforms.First(t => t.father == "0").id]);
		}
	}
}
