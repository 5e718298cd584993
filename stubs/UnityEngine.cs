// Stand-in for the Unity engine: what src/ calls, and Scene.Frame, one frame of its loop.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public record struct Color(float r, float g, float b, float a) { public static Color red => new(1, 0, 0, 1); }
	public enum PrimitiveType { Cube }
	public enum KeyCode { Escape }

	public class Object
	{
		public string name;
		public override string ToString() => name;
		/// <summary>
		/// Removes the object at once, and only when it is a GameObject, so a component passed in
		/// stays; Unity defers destruction to the end of the frame and also destroys a single
		/// component.
		/// </summary>
		public static void Destroy(Object obj) => Scene.objects.Remove(obj as GameObject);
	}

	public class GameObject : Object
	{
		public List<Component> components = new();
		public GameObject(string name) { this.name = name; AddComponent<Transform>(); Scene.objects.Add(this); }
		public Transform transform => GetComponent<Transform>();
		public Renderer renderer => GetComponent<Renderer>();
		public T AddComponent<T>() where T : Component, new() { T component = new T { gameObject = this }; components.Add(component); return component; }
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public static GameObject CreatePrimitive(PrimitiveType type) { GameObject cube = new(type.ToString()); cube.AddComponent<Renderer>(); cube.AddComponent<Collider>(); return cube; }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
	}

	public class Transform : Component { public Vector3 position; }
	public class Material { public Color color; }
	public class Renderer : Component { public Material material = new(); }
	public class Collider : Component { }
	public class Rigidbody : Component { public Vector3 velocity; }
	public class AudioSource : Component { public bool isPlaying; public void Play() => isPlaying = true; }
	public class Collision { public GameObject gameObject; }

	public class MonoBehaviour : Component
	{
		internal bool started;
		internal List<Action> invokes = new();
		public static void print(object message) => Console.WriteLine(message);
		public void InvokeRepeating(string methodName, float time, float repeatRate) { float next = Scene.time + time; invokes.Add(() => { for (; next <= Scene.time; next += repeatRate) Call(methodName); }); }
		internal void Call(string method, params object[] args) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
	}

	public static class Input
	{
		public static string key;
		public static bool GetKey(string name) => name == key;
		/// <summary>
		/// True on every frame whose input line names the key, not only on the frame it is first
		/// pressed as in Unity.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => GetKey(key.ToString().ToLower());
	}

	public static class Application
	{
		public static bool quitting;
		public static void Quit() => quitting = true;
	}

	public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

	public static class Physics
	{
		/// <summary>
		/// Measures from each collider's transform position rather than from its bounds as Unity
		/// does.
		/// </summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius) => Scene.objects.SelectMany(o => o.components.OfType<Collider>()).Where(c => Vector3.Distance(c.transform.position, position) <= radius).ToArray();
	}

	public static class Scene
	{
		public static List<GameObject> objects = new();
		internal static float time;
		static void Send(GameObject to, GameObject other) { foreach (MonoBehaviour script in to.components.OfType<MonoBehaviour>()) script.Call("OnCollisionEnter", new Collision { gameObject = other }); }

		public static void Frame(float deltaTime, string key)
		{
			time += deltaTime;
			Input.key = key;
			var scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts.Where(s => !s.started)) { script.started = true; script.Call("Start"); }
			scripts.ForEach(s => s.Call("Update"));
			scripts.ForEach(s => s.Call("FixedUpdate"));
			scripts.ForEach(s => s.invokes.ForEach(invoke => invoke()));
			foreach (Rigidbody body in objects.SelectMany(o => o.components.OfType<Rigidbody>()).ToList())
			{
				Vector3 from = body.transform.position;
				body.transform.position += body.velocity * deltaTime;
				foreach (Collider other in Physics.OverlapSphere(body.transform.position, 1).Where(c => c.gameObject != body.gameObject && Vector3.Distance(from, c.transform.position) > 1)) { Send(body.gameObject, other.gameObject); Send(other.gameObject, body.gameObject); }
			}
		}
	}
}
