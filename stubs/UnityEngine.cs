// A plain stand-in for the Unity engine: only what src/ and play/ call. It prints labels, sounds and levels loaded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class Object {
	public string name;
	internal bool gone;
	public static void Destroy (Object obj) { obj.gone = true; }
	public static implicit operator bool (Object obj) => obj != null && !obj.gone;
}

public class GameObject : Object {
	public static List<GameObject> scene = new List<GameObject>();
	public string tag;
	public int layer;
	public Transform transform;
	internal List<Component> components = new List<Component>();
	public GameObject (string name) { this.name = name; transform = AddComponent<Transform>(); scene.Add(this); }
	public T AddComponent<T> () where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
	public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
	public static GameObject Find (string name) => scene.Find(g => g.name == name);
	public static GameObject FindGameObjectWithTag (string tag) => scene.Find(g => g.tag == tag);
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T> () => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component {
	internal bool started;
	/// <summary>
	/// Only non-public methods are found, so a public Start or Update never runs here, unlike
	/// Unity, which calls these messages at any access level.
	/// </summary>
	internal void Send (string message, params object[] args) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Transform : Component {
	public Vector3 position, localScale;
	public void Translate (float x, float y, float z) { position = new Vector3(position.x + x, position.y + y, position.z + z); }
}

public record struct Vector2 (float x, float y);
public record struct Vector3 (float x, float y, float z);
public record struct Rect (float x, float y, float width, float height);
public struct LayerMask { public int value; }
public enum KeyCode { Space }
public class Font : Object { }
public class AudioClip : Object { }
public class GUISkin { public Font font; }
public class SpriteRenderer : Component { public bool enabled = true; }

public class Rigidbody2D : Component {
	public Vector2 velocity;
	public void AddForce (Vector2 force) { velocity = new Vector2(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f); }
}

public class Collider2D : Component {
	public Vector2 size = new Vector2(1, 1);
	internal float Gap (Vector3 p, Vector2 s) {
		float dx = Math.Max(Math.Abs(p.x - transform.position.x) - (size.x + s.x) / 2, 0), dy = Math.Max(Math.Abs(p.y - transform.position.y) - (size.y + s.y) / 2, 0);
		return MathF.Sqrt(dx * dx + dy * dy);
	}
}

public static class Physics2D {
	public static Collider2D OverlapCircle (Vector3 point, float radius, LayerMask mask) =>
		GameObject.scene.Where(g => (mask.value >> g.layer & 1) == 1).Select(g => g.GetComponent<Collider2D>()).FirstOrDefault(c => c && c.Gap(point, new Vector2()) <= radius);
}

public static class Input {
	public static float axis;
	public static bool space;
	public static float GetAxis (string name) => axis;
	/// <summary>
	/// The key argument is ignored, so any key reads as Space, unlike Unity.
	/// </summary>
	public static bool GetKeyDown (KeyCode key) => space;
}

/// <summary>
/// Every frame lasts exactly 1/60 s here, unlike Unity's measured frame time.
/// </summary>
public static class Time { public static float deltaTime = 1f / 60; }
public static class Screen { public static int width = 800; }

public static class PlayerPrefs {
	/// <summary>
	/// Kept in memory only, so scores do not outlast the process, unlike Unity's saved prefs.
	/// </summary>
	static Dictionary<string, int> prefs = new Dictionary<string, int>();
	public static int GetInt (string key) => prefs.GetValueOrDefault(key);
	public static void SetInt (string key, int value) { prefs[key] = value; }
}

public static class AudioSource {
	public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { Console.WriteLine("sound " + clip.name); }
}

public static class GUI {
	public static GUISkin skin = new GUISkin();
	public static string label;
	public static void Label (Rect rect, string text) { if (text != label) Console.WriteLine(label = text); }
}

public static class Application {
	public static int loadedLevel;
	public static Action<int> build;
	static int next = -1;
	static HashSet<(Collider2D, Collider2D)> touching = new();
	public static void LoadLevel (int level) { next = level; }

	// One frame in Unity's order.
	public static void Frame () {
		var all = GameObject.scene.SelectMany(g => g.components).ToList();
		var scripts = all.OfType<MonoBehaviour>().ToList();
		foreach (var s in scripts.Where(s => !s.started)) { s.started = true; s.Send("Start"); }
		// Bodies move by velocity alone: there is no gravity and no collision response here,
		// unlike Unity's default Rigidbody2D.
		foreach (var r in all.OfType<Rigidbody2D>()) r.transform.Translate(r.velocity.x * Time.deltaTime, r.velocity.y * Time.deltaTime, 0);
		var colliders = all.OfType<Collider2D>();
		var now = new HashSet<(Collider2D, Collider2D)>();
		foreach (var a in colliders)
			foreach (var b in colliders)
				if (a != b && a.Gap(b.transform.position, b.size) == 0 && now.Add((a, b)) && !touching.Contains((a, b)))
					foreach (var s in a.gameObject.components.OfType<MonoBehaviour>()) s.Send("OnTriggerEnter2D", b);
		touching = now;
		scripts.ForEach(s => s.Send("Update"));
		scripts.ForEach(s => s.Send("OnGUI"));
		GameObject.scene.RemoveAll(g => g.gone);
		if (next < 0) return;
		GameObject.scene.Clear();
		Console.WriteLine("loaded level " + (loadedLevel = next));
		next = -1;
		build(loadedLevel);
	}
}

}
