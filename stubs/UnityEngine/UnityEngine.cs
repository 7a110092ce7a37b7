// A stand-in for the Unity engine (Unity 4 API), not Unity: what the scripts call, and a frame step
// with plain physics (sphere colliders, gravity on trigger bodies) for the host in example/.
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;
namespace UnityEngine;

public enum KeyCode { Return, Space, R, W, A, S, D, UpArrow, DownArrow, LeftArrow, RightArrow }

public struct Vector3 {
	public float x, y, z;
	public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
	public static Vector3 operator + (Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator - (Vector3 a, Vector3 b) => a + b * -1;
	public static Vector3 operator * (Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
	static float R (float f) => MathF.Round(f, 1) + 0f;
	public override string ToString () => $"({R(x)}, {R(y)}, {R(z)})";
}

public static class Mathf {
	public const float Rad2Deg = 180 / MathF.PI;
	public static float Atan2 (float y, float x) => MathF.Atan2(y, x);
}

public struct Quaternion { public Vector3 eulerAngles; }

public class Object {
	public string name;
	internal bool destroyed;
	internal Object Clone () => (Object)MemberwiseClone();
	public static bool operator == (Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : (object)a == b;
	public static bool operator != (Object a, Object b) => !(a == b);
	public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
		var c = original as Component;
		var g = c?.gameObject ?? (GameObject)original;
		var copy = g.Copy();
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		GameObject.scene.Add(copy);
		return c is null ? copy : copy.components[g.components.IndexOf(c)];
	}
	/// <summary>
	/// Destruction takes effect at once here, so the object compares equal to null later in the
	/// same frame; Unity delays it until after the current Update loop.
	/// </summary>
	public static void Destroy (Object o) {
		o.destroyed = true;
		if (o is Component c) c.gameObject.components.Remove(c);
		else if (GameObject.scene.Remove((GameObject)o)) ((GameObject)o).components.ForEach(c => c.destroyed = true);
	}
	/// <summary>
	/// Only a GameObject is accepted here; Unity also takes a component and keeps its GameObject.
	/// </summary>
	public static void DontDestroyOnLoad (Object o) { ((GameObject)o).keep = true; }
	public static T[] FindObjectsOfType<T> () => GameObject.scene.SelectMany(g => g.components.OfType<T>()).ToArray();
}

public class GameObject : Object {
	public static List<GameObject> scene = new();
	public string tag;
	internal bool keep, started;
	internal List<Component> components = new();
	public Transform transform => GetComponent<Transform>();
	public GameObject (string name, Transform parent = null) {
		this.name = name;
		AddComponent<Transform>();
		if (parent is null) scene.Add(this); else parent.children.Add(transform);
	}
	public T AddComponent<T> () where T : Component, new() {
		var c = new T { gameObject = this };
		components.Add(c);
		return c;
	}
	public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
	internal GameObject Copy () {
		var g = (GameObject)Clone();
		g.started = false;
		g.components = components.Select(c => c.Clone()).Cast<Component>().ToList();
		g.components.ForEach(c => c.gameObject = g);
		g.transform.children = transform.children.Select(t => t.gameObject.Copy().transform).ToList();
		return g;
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public T GetComponent<T> () => gameObject.GetComponent<T>();
	public Collider collider => GetComponent<Collider>();
	public Rigidbody rigidbody => GetComponent<Rigidbody>();
	public AudioSource audio => GetComponent<AudioSource>();
}

public class Transform : Component {
	public Vector3 position, eulerAngles;
	internal List<Transform> children = new();
	public Quaternion rotation { get => new() { eulerAngles = eulerAngles }; set => eulerAngles = value.eulerAngles; }
	/// <summary>
	/// Only direct children are searched, by exact name; Unity's Find also follows paths with
	/// slashes.
	/// </summary>
	public Transform Find (string name) => children.FirstOrDefault(t => t.gameObject.name == name);
	static float Wrap (float a) => (a % 360 + 360) % 360;
	public void Rotate (float x, float y, float z) {
		eulerAngles = new(Wrap(eulerAngles.x + x), Wrap(eulerAngles.y + y), Wrap(eulerAngles.z + z));
	}
	// along the object's own axes, turned as in Unity: about z, then x, then y
	public void Translate (float x, float y, float z) {
		var e = eulerAngles * (MathF.PI / 180);
		var v = System.Numerics.Vector3.Transform(new(x, y, z), System.Numerics.Quaternion.CreateFromYawPitchRoll(e.y, e.x, e.z));
		position += new Vector3(v.X, v.Y, v.Z);
	}
}

public class MonoBehaviour : Component { }

public class Collider : Component { public bool isTrigger; public float radius; }

public class Collision { public Collider collider; }

public class Rigidbody : Component { public Vector3 velocity; }

public class AudioSource : Component {
	public bool isPlaying;
	public void Play () { isPlaying = true; }
	public void Stop () { isPlaying = false; }
}

public class Animator : Component {
	public string state;
	public void Play (string state) { this.state = state; }
}

public static class Input {
	internal static HashSet<KeyCode> held = new(), before = held;
	public static bool GetKey (KeyCode key) => held.Contains(key);
	public static bool GetKeyDown (KeyCode key) => held.Contains(key) && !before.Contains(key);
}

/// <summary>
/// A fixed step here; Unity measures deltaTime anew each frame.
/// </summary>
public static class Time { public static float deltaTime = 0.1f; }

public static class Debug { public static void Log (object message) { Console.WriteLine(message); } }

public static class Application {
	public static string loadedLevelName;
	public static Action<string> layout; // by the host
	static string next;
	static HashSet<(Collider, Collider)> touching = new();
	static void Send (GameObject g, string message, object arg = null) {
		foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
			if (b != null) b.GetType().GetMethod(message, Instance | Public | NonPublic)?.Invoke(b, arg == null ? null : new[] { arg });
	}
	public static void LoadLevel (string name) { next = name; }
	public static void Load (string name) {
		next = null;
		GameObject.scene.Where(g => !g.keep).ToList().ForEach(Object.Destroy);
		loadedLevelName = name;
		layout(name);
	}
	// a frame with these keys held: Start, Update, physics, and the level that LoadLevel asked for
	public static void Frame (params KeyCode[] keys) {
		Input.before = Input.held;
		Input.held = new(keys);
		foreach (var g in GameObject.scene.Where(g => !g.started).ToList()) {
			g.started = true;
			Send(g, "Start");
		}
		GameObject.scene.ToList().ForEach(g => Send(g, "Update"));
		foreach (var r in Object.FindObjectsOfType<Rigidbody>()) {
			// Gravity is applied only to bodies whose collider is a trigger; Unity applies it to
			// any rigidbody that uses gravity.
			if (r.collider?.isTrigger == true) r.velocity += new Vector3(0, -9.81f, 0) * Time.deltaTime;
			r.transform.position += r.velocity * Time.deltaTime;
		}
		var cs = Object.FindObjectsOfType<Collider>();
		foreach (var a in cs) foreach (var b in cs.SkipWhile(c => c != a).Skip(1)) {
			bool near = (a.transform.position - b.transform.position).magnitude < a.radius + b.radius;
			bool trigger = a.isTrigger || b.isTrigger;
			if (a == null || b == null || (near ? !touching.Add((a, b)) : !touching.Remove((a, b)) || !trigger)) continue;
			string m = !trigger ? "OnCollisionEnter" : near ? "OnTriggerEnter" : "OnTriggerExit";
			// Overlapping solid colliders only get a message here and are never pushed apart,
			// unlike Unity's physics.
			Send(a.gameObject, m, trigger ? b : new Collision { collider = b });
			Send(b.gameObject, m, trigger ? a : new Collision { collider = a });
		}
		if (next != null) Load(next);
	}
}
