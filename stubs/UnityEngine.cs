// A plain stand-in for the Unity engine: only what src/ calls and the engine's own frame work. It
// draws and plays nothing; it prints a line for what it would show or play.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z) {
	public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
}

public class SerializeField : Attribute { }

public class GameObject {
	internal static List<GameObject> all = new();
	internal List<Component> components = new();
	public string name;
	public Transform transform;
	public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); all.Add(this); }
	public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	internal void Send(string method, params object[] args) {
		// Only non-public methods are found, so a public Update or OnMouseDown is never called
		// here, while Unity calls these messages whatever their access.
		foreach (var b in components.OfType<MonoBehaviour>())
			b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(b, args);
	}
}

public class Component {
	public GameObject gameObject;
	public string name => gameObject.name;
	public Transform transform => gameObject.transform;
}

public class Transform : Component {
	internal Vector3 pos;
	public Vector3 position { get => pos; set { pos = value; Console.WriteLine($"{name} at {value}"); } }
	/// <summary>
	/// Setting only prints, and unlike Unity the scale is not stored and cannot be read back.
	/// </summary>
	public Vector3 localScale { set => Console.WriteLine($"{name} scale {value}"); }
}

public class MonoBehaviour : Component {
	static List<(IEnumerator routine, float at)> waiting = new();
	public static void print(object message) => Console.WriteLine(message);
	// Runs to the next yield; a WaitForSeconds holds it until Time.time reaches its end.
	public static void StartCoroutine(IEnumerator routine) {
		if (routine.MoveNext()) waiting.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
	}
	internal static void Resume() {
		foreach (var w in waiting.ToList()) if (Time.time >= w.at && waiting.Remove(w)) StartCoroutine(w.routine);
	}
}

public class WaitForSeconds(float seconds) {
	internal float seconds = seconds;
}

public static class Time { public static float time; }

// The left button only.
public static class Input {
	public static Vector3 mousePosition;
	internal static bool held, wasHeld;
	/// <summary>
	/// The button argument is ignored, whereas Unity reports the button it is given.
	/// </summary>
	public static bool GetMouseButton(int button) => held;
	public static bool GetMouseButtonDown(int button) => held && !wasHeld;
	public static bool GetMouseButtonUp(int button) => wasHeld && !held;
}

// Looks along +z, 40 pixels to a world unit; its rays start at the screen point (z 0).
public class Camera : Component {
	public static Camera main;
	public Vector3 ScreenToWorldPoint(Vector3 p) {
		var c = transform.position;
		return new(c.x + p.x / 40, c.y + p.y / 40, c.z + p.z);
	}
	public Ray ScreenPointToRay(Vector3 p) => new() { origin = ScreenToWorldPoint(p) };
}

public struct Ray { public Vector3 origin; }

public struct RaycastHit { public Collider collider; }

// A box around its object's position, size by size wide and high and 1 deep.
public class Collider : Component {
	public float size;
	internal static IEnumerable<Collider> all => GameObject.all.SelectMany(o => o.components.OfType<Collider>());
	internal bool Overlaps(Vector3 p, float s) {
		var q = transform.position;
		return Math.Abs(p.x - q.x) * 2 < size + s && Math.Abs(p.y - q.y) * 2 < size + s && Math.Abs(p.z - q.z) < 1;
	}
}

public static class Physics {
	public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) {
		hit = default;
		foreach (var c in Collider.all) {
			var p = c.transform.position;
			float d = p.z - 0.5f - ray.origin.z;
			if (c.Overlaps(ray.origin with { z = p.z }, 0) && d >= 0 && d <= maxDistance) (maxDistance, hit.collider) = (d, c);
		}
		return hit.collider != null;
	}
}

public class Collision { public GameObject gameObject; }

public class AudioClip { public string name; }

public class AudioSource {
	/// <summary>
	/// The position is ignored, while Unity plays the clip at that point in the world.
	/// </summary>
	public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("sound " + clip.name);
}

public class Animation : Component {
	public void Play(string animation) => Console.WriteLine($"{name} plays {animation}");
}

// The engine's frame, in Unity's order: time, contacts, input, mouse messages, Update, coroutines.
public static class Engine {
	static GameObject pressed;
	static HashSet<(Collider, Collider)> touching = new();
	public static void Frame(Vector3 mouse, bool button, float seconds) {
		Time.time += seconds;
		foreach (var a in Collider.all) foreach (var b in Collider.all)
			if (a == b || !a.Overlaps(b.transform.position, b.size)) touching.Remove((a, b));
			else if (touching.Add((a, b))) a.gameObject.Send("OnCollisionEnter", new Collision { gameObject = b.gameObject });
		(Input.mousePosition, Input.wasHeld, Input.held) = (mouse, Input.held, button);
		if (Input.GetMouseButtonDown(0))
			(pressed = Physics.Raycast(Camera.main.ScreenPointToRay(mouse), out var hit, float.MaxValue) ? hit.collider.gameObject : null)?.Send("OnMouseDown");
		if (Input.GetMouseButtonUp(0)) pressed?.Send("OnMouseUp");
		foreach (var o in GameObject.all) o.Send("Update");
		MonoBehaviour.Resume();
	}
}
