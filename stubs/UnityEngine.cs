// A plain stand-in for Unity: only what the scripts call, and Engine.Frame to run a frame.
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal float dies = float.PositiveInfinity;

		/// <summary>
		/// This is only a null check: in Unity a destroyed object also tests false, but here an
		/// object removed from the scene stays true.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;
		public static void Destroy(Object o, float t = 0) => o.dies = Math.Min(o.dies, Time.time + t);

		public static T Instantiate<T>(T original) where T : Object
		{
			var copy = new GameObject();
			// This works only when given a GameObject; Unity also accepts a component and clones
			// its whole GameObject.
			copy.components = (original as GameObject).components.Select(c => (Component)c.MemberwiseClone()).ToList();
			copy.components.ForEach(c => c.gameObject = copy);
			return copy as T;
		}
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new();
		internal List<Component> components = new();
		public bool activeSelf = true;
		public Transform transform => GetComponent<Transform>();

		public GameObject()
		{
			scene.Add(this);
			AddComponent<Transform>();
		}

		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		public Vector3 position;
		public float angle;

		public Quaternion rotation => new(MathF.Sin(angle * MathF.PI / 360));
		public void Rotate(float x, float y, float z) => angle += z;
	}

	public record struct Vector3(float x, float y, float z);

	public record struct Vector2(float x, float y)
	{
		public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
	}

	public record struct Quaternion(float z);
	public enum Color { yellow, red }
	public enum KeyCode { Escape }
	public struct LayerMask { }

	public static class Mathf
	{
		public const float Rad2Deg = (float)(180 / Math.PI);
	}

	public static class Random
	{
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static bool quit;
		public static void Quit() => quit = true;
	}

	public static class Input
	{
		public static HashSet<string> held = new(), before = new();

		public static float GetAxis(string name) => held.Contains(name) ? 1 : held.Contains("-" + name) ? -1 : 0;
		public static bool GetButtonDown(string name) => held.Except(before).Any(k => k.TrimStart('-') == name);
		/// <summary>
		/// True on every frame the key is held, unlike Unity, where GetKeyDown is true only on the
		/// frame the key goes down.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => held.Contains(key.ToString());
		public static bool GetMouseButton(int button) => held.Contains("Mouse" + button);
	}

	public class SpriteRenderer : Component
	{
		public Color color;
	}

	public class AudioSource : Component
	{
		public bool isPlaying;
		public void Play() => isPlaying = true;
	}

	public class Animator : Component
	{
		/// <summary>
		/// Empty body, so no trigger is set, unlike Unity's Animator.
		/// </summary>
		public void SetTrigger(string name) { }
	}

	public class Collider2D : Component
	{
		public float radius;
	}

	public static class Physics2D
	{
		public static Collider2D OverlapCircle(Vector3 point, float radius, LayerMask mask) => GameObject.scene
			.Where(o => o.activeSelf).Select(o => o.GetComponent<Collider2D>())
			.FirstOrDefault(c => c && float.Hypot(c.transform.position.x - point.x, c.transform.position.y - point.y) <= c.radius + radius);
	}

	public static class Engine
	{
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			var all = GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();
			foreach (var c in all.Where(c => !c.started))
			{
				c.started = true;
				Call(c, "Start");
			}
			all.ForEach(c => Call(c, "Update"));
			GameObject.scene.RemoveAll(o => o.dies <= Time.time);
			Input.before = Input.held;
		}

		static void Call(Component c, string name) => c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null);
	}
}

namespace UnityEngine.UI
{
	public class Slider : Component
	{
		public float value;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static List<Action> scenes = new();

		public static void LoadScene(int index)
		{
			GameObject.scene.ForEach(o => Object.Destroy(o));
			scenes[index]();
		}
	}
}
