// Plain stand-in for the Unity engine: what src/ calls, plus Engine, the engine's own part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3(float x, float y, float z) {
	public float x = x, y = y, z = z;
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	public static Vector3 MoveTowards(Vector3 from, Vector3 to, float maxDelta) {
		var d = to - from;
		float m = MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z), k = maxDelta / m;
		return m <= maxDelta ? to : new Vector3(from.x + d.x * k, from.y + d.y * k, from.z + d.z * k);
	}
}

public struct Quaternion { public float x, y, z, w; }

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string name => gameObject.name;
	public string tag => gameObject.tag;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	public Collider collider => GetComponent<Collider>();
	public Camera camera => GetComponent<Camera>();
	public AudioSource audio => GetComponent<AudioSource>();
	public Animation animation => GetComponent<Animation>();
}

public class Behaviour : Component { public bool enabled = true; }

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation = new Quaternion { w = 1 };
	public void LookAt(Transform target) {
		var d = target.position - position;
		float yaw = MathF.Atan2(d.x, d.z) / 2, pitch = MathF.Atan2(-d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) / 2;
		var ((sy, cy), (sp, cp)) = (MathF.SinCos(yaw), MathF.SinCos(pitch));
		rotation = new Quaternion { x = cy * sp, y = sy * cp, z = -sy * sp, w = cy * cp };
	}
}

public class GameObject {
	public string name, tag = "Untagged";
	public Transform transform;
	public bool activeSelf { get; private set; } = true;
	internal List<Component> components = new();
	public GameObject(string name) {
		this.name = name;
		Engine.scene.Add(this);
		transform = AddComponent<Transform>();
	}
	public void SetActive(bool value) => activeSelf = value;
	public T AddComponent<T>() where T : Component, new() {
		var c = new T { gameObject = this };
		components.Add(c);
		Engine.Send(c, "Awake");
		return c;
	}
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.activeSelf && g.name == name);
	/// <summary>
	/// A tag that no active object carries gives null here, and so does an undefined tag, for which
	/// Unity throws.
	/// </summary>
	public static GameObject FindWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.activeSelf && g.tag == tag);
}

public class MonoBehaviour : Behaviour {
	internal bool started;
	public void StartCoroutine(IEnumerator routine) => Engine.Step(routine);
	public void StartCoroutine(string method) => Engine.Step((IEnumerator)Engine.Send(this, method));
	public static void print(object message) => Debug.Log(message);
}

public class Camera : Behaviour {
	/// <summary>
	/// The screen point is just added to the camera position, with no projection or direction,
	/// unlike Unity, which maps pixels through the camera's view.
	/// </summary>
	public Ray ScreenPointToRay(Vector3 point) => new Ray { origin = transform.position + point };
}

public class Collider : Behaviour { public bool isTrigger; }
public class MeshCollider : Collider { }
public class ControllerColliderHit { public Collider collider; }
public class TextMesh : Component { public string text; }
public class AudioClip { public string name; }
public class AudioSource : Behaviour { public void PlayOneShot(AudioClip clip) => Debug.Log(name + " plays sound " + clip.name); }
public class Animation : Behaviour { public void Play(string animation) => Debug.Log(name + " plays animation " + animation); }
public class WaitForSeconds(float seconds) { internal float seconds = seconds; }
// Rays look along +z; colliders are unit boxes.
public struct Ray { public Vector3 origin; }
public struct RaycastHit { public Collider collider; }

public static class Physics {
	public static bool Raycast(Ray ray, out RaycastHit hit) {
		hit.collider = Engine.Active<Collider>().Select(c => (c, d: c.transform.position - ray.origin))
			.Where(p => p.d.z > -.5f && MathF.Abs(p.d.x) <= .5f && MathF.Abs(p.d.y) <= .5f).OrderBy(p => p.d.z).FirstOrDefault().c;
		return hit.collider != null;
	}
}

public static class Time { public static float timeScale = 1, fixedDeltaTime = .02f, deltaTime; }

public enum KeyCode { Escape }

public static class Input {
	public static Vector3 mousePosition;
	internal static bool mouse;
	internal static KeyCode? key;
	public static bool GetMouseButtonDown(int button) => button == 0 && mouse;
	public static bool GetKeyDown(KeyCode k) => key == k;
}

public enum RuntimePlatform { LinuxPlayer, Android }

public static class Application {
	public static int loadedLevel;
	public static RuntimePlatform platform;
	/// <summary>
	/// Clears objects and coroutines at once and builds nothing, while Unity replaces the scene
	/// with the level's content at the end of the frame.
	/// </summary>
	public static void LoadLevel(int level) {
		Engine.scene.Clear();
		Engine.routines.Clear();
		loadedLevel = level;
		Debug.Log("Loaded level " + level);
	}
	/// <summary>
	/// Only logs, while Unity opens the URL.
	/// </summary>
	public static void OpenURL(string url) => Debug.Log("Opened " + url);
	/// <summary>
	/// Only logs, while Unity closes the player.
	/// </summary>
	public static void Quit() => Debug.Log("Quit");
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Engine {
	internal static List<GameObject> scene = new();
	internal static List<(IEnumerator routine, float due)> routines = new();
	static float time;

	public static void Frame(float seconds) {
		Time.deltaTime = seconds * Time.timeScale;
		var waiting = routines.ToList();
		foreach (var b in Active<MonoBehaviour>()) {
			if (!b.started) {
				b.started = true;
				Send(b, "Start");
			}
			Send(b, "Update");
		}
		time += Time.deltaTime;
		foreach (var r in waiting)
			if (time >= r.due && routines.Remove(r)) Step(r.routine);
		Input.mouse = false;
		Input.key = null;
	}

	public static void Click(Vector3 screenPoint) {
		Input.mousePosition = screenPoint;
		Input.mouse = true;
		Frame(.02f);
	}

	public static void Press(KeyCode key) {
		Input.key = key;
		Frame(.02f);
	}

	public static void Touch(GameObject mover, Collider other) {
		if (!other.enabled || !other.gameObject.activeSelf) return;
		foreach (var b in mover.components.OfType<MonoBehaviour>())
			if (other.isTrigger) Send(b, "OnTriggerEnter", other);
			else Send(b, "OnControllerColliderHit", new ControllerColliderHit { collider = other });
	}

	internal static void Step(IEnumerator routine) {
		if (routine.MoveNext()) routines.Add((routine, time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
	}

	internal static IEnumerable<T> Active<T>() where T : Behaviour =>
		scene.ToList().Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>().ToList()).Where(b => b.enabled);

	internal static object Send(object target, string method, params object[] args) =>
		target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
}
