// A plain stand-in for the Unity engine: only the members that src/ calls. It keeps the loaded
// scene and the state the game reads and writes; no physics, collisions, rendering or assets.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public record struct Color(float r, float g, float b, float a = 1);

	public record struct Vector2(float x, float y)
	{
		public static Vector2 up => new(0, 1);
		public static Vector2 down => new(0, -1);
		public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
		public static Vector2 operator +(Vector2 v, Vector2 w) => new(v.x + w.x, v.y + w.y);
		public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 operator +(Vector3 v, Vector3 w) => new(v.x + w.x, v.y + w.y, v.z + w.z);
	}

	public class GameObject
	{
		internal static readonly List<GameObject> Scene = new();
		readonly List<Component> components = new();
		public string name, tag = "Untagged";
		public Transform transform = new();

		public GameObject(string name) { this.name = name; Scene.Add(this); }

		public static GameObject Find(string name) => Scene.Find(o => o.name == name);

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		// Calls the named method, private ones too, on each component of this object.
		public void SendMessage(string method, object value = null)
		{
			// A message that no component handles is skipped silently here; Unity logs an error
			// for it by default.
			foreach (var component in components)
				component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					?.Invoke(component, value == null ? null : new[] { value });
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		/// <summary>
		/// Removes the object at once; Unity destroys it only after the current frame.
		/// </summary>
		public static void Destroy(GameObject obj) => GameObject.Scene.Remove(obj);
	}

	public class MonoBehaviour : Component { }
	public class Collider2D : Component { }
	public class SpriteRenderer : Component { public Color color; }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1;
		/// <summary>
		/// Changes velocity immediately; Unity applies the force in its next physics step.
		/// </summary>
		public void AddForce(Vector2 force) => velocity += force * (Time.fixedDeltaTime / mass);
	}

	public class Transform
	{
		public Vector3 position, eulerAngles;
		public void Rotate(Vector3 angles) => eulerAngles += angles;
	}

	public static class Input
	{
		// Set by the engine's part to hold the left button down for a frame.
		public static bool leftButtonDown;
		public static bool GetMouseButtonDown(int button) => button == 0 && leftButtonDown;
	}

	public static class Time
	{
		public static float deltaTime = 0.02f, fixedDeltaTime = 0.02f;
	}

	public static class Random
	{
		static readonly System.Random generator = new();
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			// Creates none of the named scene's objects, unlike Unity; callers build them.
			GameObject.Scene.Clear();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
}
