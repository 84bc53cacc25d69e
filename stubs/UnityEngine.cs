// Stand-in for the Unity engine: the members the scripts call and the engine's frame loop; it draws and plays nothing, it prints what a player would see or hear.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

public class Object {
	public string name;
	internal bool destroyed;

	/// <summary>
	/// Takes effect at once here, so Find misses the object later in the same frame; Unity delays
	/// destruction until the end of the current frame.
	/// </summary>
	public static void Destroy (Object obj) {
		obj.destroyed = true;
		GameObject go = obj as GameObject;
		if (go != null) {
			foreach (Component c in go.components) c.destroyed = true;
		}
	}
}

public class GameObject : Object {
	internal static List<GameObject> all = new List<GameObject>();
	internal List<Component> components = new List<Component>();
	public string tag = "Untagged";

	public GameObject (string name) {
		this.name = name;
		all.Add(this);
	}

	public T AddComponent<T> () where T : Component, new() {
		T c = new T();
		c.gameObject = this;
		components.Add(c);
		return c;
	}

	public T GetComponent<T> () where T : Component {
		foreach (Component c in components) {
			if (c is T) return (T)c;
		}
		return null;
	}

	public Component GetComponent (string type) {
		foreach (Component c in components) {
			if (c.GetType().Name == type) return c;
		}
		return null;
	}

	public static GameObject Find (string name) {
		foreach (GameObject go in all) {
			if (go.name == name && !go.destroyed) return go;
		}
		return null;
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
	public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	public Light light { get { return gameObject.GetComponent<Light>(); } }
	public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
	public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
	public ParticleSystem particleSystem { get { return gameObject.GetComponent<ParticleSystem>(); } }
}

public class Behaviour : Component {
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour {
	internal bool started;
	internal Dictionary<IEnumerator, float> coroutines = new Dictionary<IEnumerator, float>();
	internal List<string> invokes = new List<string>();
	internal List<float> invokeAt = new List<float>();
	internal List<float> invokeRepeat = new List<float>();

	public void StartCoroutine (IEnumerator routine) {
		Step(routine);
	}

	public void InvokeRepeating (string methodName, float time, float repeatRate) {
		invokes.Add(methodName);
		invokeAt.Add(Time.time + time);
		invokeRepeat.Add(repeatRate);
	}

	internal void Step (IEnumerator routine) {
		if (!routine.MoveNext()) {
			coroutines.Remove(routine);
			return;
		}
		WaitForSeconds wait = routine.Current as WaitForSeconds;
		coroutines[routine] = wait == null ? Time.time : Time.time + wait.seconds;
	}

	internal void Send (string methodName, params object[] args) {
		// Finds only public methods, unlike Unity, which also sends Start, Update and trigger
		// messages to private methods.
		System.Reflection.MethodInfo m = GetType().GetMethod(methodName, Type.GetTypeArray(args));
		if (m == null) return;
		IEnumerator routine = m.Invoke(this, args) as IEnumerator;
		if (routine != null) StartCoroutine(routine);
	}
}

public static class Engine {
	static List<MonoBehaviour> Alive () {
		List<MonoBehaviour> list = new List<MonoBehaviour>();
		foreach (GameObject go in GameObject.all.ToArray()) {
			foreach (Component c in go.components) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.destroyed) list.Add(b);
			}
		}
		return list;
	}

	public static void Trigger (string message, GameObject trigger, Collider other) {
		foreach (MonoBehaviour b in Alive()) {
			if (b.gameObject == trigger) b.Send(message, other);
		}
	}

	public static void Frame (float deltaTime) {
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		foreach (MonoBehaviour b in Alive()) {
			if (!b.started && !b.destroyed) {
				b.started = true;
				b.Send("Start");
			}
		}
		foreach (MonoBehaviour b in Alive()) {
			if (b.enabled && !b.destroyed) b.Send("Update");
		}
		foreach (MonoBehaviour b in Alive()) {
			for (int i = 0; i < b.invokes.Count && !b.destroyed; i++) {
				if (Time.time >= b.invokeAt[i]) {
					b.invokeAt[i] += b.invokeRepeat[i];
					b.Send(b.invokes[i]);
				}
			}
			foreach (IEnumerator routine in new List<IEnumerator>(b.coroutines.Keys)) {
				if (!b.destroyed && b.coroutines[routine] < Time.time) b.Step(routine);
			}
		}
		GUI.labels.Clear();
		foreach (MonoBehaviour b in Alive()) {
			if (b.enabled && !b.destroyed) b.Send("OnGUI");
		}
		string shown = string.Join(" | ", GUI.labels);
		if (shown != GUI.shown) {
			GUI.shown = shown;
			if (shown != "") Console.WriteLine(shown);
		}
		Input.keyDown = null;
		Input.mouseDown = false;
		Input.mouseUp = false;
		Input.anyKey = false;
	}
}

public class Light : Behaviour {
}

public class GUIText : Behaviour {
}

public class GUITexture : Behaviour {
	public Color color;
}

public class Renderer : Component {
	public Material material = new Material();
}

public class Material {
	public Color color;
}

public class ParticleSystem : Component {
	public bool enableEmission = true;
}

public class AudioSource : Behaviour {
	public void PlayOneShot (AudioClip clip) {
		Console.WriteLine("sound: " + clip.name);
	}
}

public class AudioClip : Object {
}

public class Animation : Behaviour {
	public void Play () {
		Console.WriteLine("animation: " + gameObject.name);
	}
}

public class Collider : Component {
}

public class GUIStyle {
}

public struct Rect {
	/// <summary>
	/// Ignores its arguments, unlike Unity's Rect, which stores position and size.
	/// </summary>
	public Rect (float x, float y, float width, float height) {
	}
}

public struct Color {
	public float r, g, b, a;
}

public static class Mathf {
	public static float Lerp (float a, float b, float t) {
		return a + (b - a) * Math.Clamp(t, 0, 1);
	}
}

public static class Random {
	static System.Random random = new System.Random();

	public static int Range (int min, int max) {
		return random.Next(min, max);
	}
}

public static class Time {
	public static float deltaTime;
	public static float time;
}

public class WaitForSeconds {
	public float seconds;

	public WaitForSeconds (float seconds) {
		this.seconds = seconds;
	}
}

public static class Input {
	public static string keyDown;
	public static bool mouseDown;
	public static bool mouseUp;
	public static bool anyKey;

	public static bool GetKeyDown (string name) {
		return keyDown == name;
	}

	/// <summary>
	/// Any button but 0 gives false in this stub, unlike Unity, which also reports the right and
	/// middle buttons.
	/// </summary>
	public static bool GetMouseButtonDown (int button) {
		return button == 0 && mouseDown;
	}

	public static bool GetMouseButtonUp (int button) {
		return button == 0 && mouseUp;
	}
}

public static class GUI {
	internal static List<string> labels = new List<string>();
	internal static string shown = "";

	public static void Label (Rect position, string text) {
		if (text != "") labels.Add(text);
	}

	public static void Label (Rect position, string text, GUIStyle style) {
		Label(position, text);
	}
}

public static class Screen {
	/// <summary>
	/// Fixed values, unlike Unity, which reports the actual window size.
	/// </summary>
	public static int width = 1024;
	public static int height = 768;
}

public static class Application {
	/// <summary>
	/// Only destroys the current objects and prints the index; Unity would load that scene's
	/// objects, and would finish loading only in the next frame.
	/// </summary>
	public static void LoadLevel (int index) {
		Console.WriteLine("level loaded: " + index);
		foreach (GameObject go in GameObject.all) Object.Destroy(go);
		GameObject.all.Clear();
		GUI.shown = "";
	}
}

}
