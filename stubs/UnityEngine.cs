// Stand-in for the Unity engine: only what the game and the example host use, with no rendering or physics.
using System.Collections;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => default;
		public float magnitude => MathF.Sqrt(x * x + y * y);
		// A zero vector stays zero.
		public Vector2 normalized { get { float m = magnitude; return m > 0 ? new Vector2(x / m, y / m) : zero; } }
		public static float Distance(Vector2 a, Vector2 b) => (a - b).magnitude;
		public static Vector2 operator + (Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator - (Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static Vector2 operator - (Vector2 a) => new Vector2(-a.x, -a.y);
		public static Vector2 operator * (Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Ray { public Vector3 origin, direction; }

	public class GameObject {
		// The loaded scene's objects.
		public static List<GameObject> scene = new();
		public string name, tag = "Untagged";
		public Transform transform;
		List<Component> components = new();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public static GameObject Find(string name) => scene.Find(o => o.name == name);

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		// Calls the named method on each script of this object, as the engine does.
		public void SendMessage(string methodName, object value = null) {
			// Methods a script lacks are skipped silently, unlike Unity, which by default reports
			// an error when no receiver is found.
			foreach (var script in components.OfType<MonoBehaviour>()) {
				var m = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke(script, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component {
		public Vector3 position, localScale = new Vector3(1, 1, 1);
	}

	public class MonoBehaviour : Component {
		// Runs the routine, waiting out each WaitForSeconds.
		public void StartCoroutine(IEnumerator routine) {
			// This blocks the caller until the routine ends, unlike Unity, which resumes it across
			// later frames without blocking.
			while (routine.MoveNext())
				if (routine.Current is WaitForSeconds wait)
					Thread.Sleep((int)(wait.seconds * 1000));
		}
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Screen { public static int width, height; }

	public class Camera : Component {
		public static Camera main;
		public float orthographicSize;

		// Orthographic: the screen's height spans twice orthographicSize, centred on the camera.
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			var c = transform.position;
			float h = 2 * orthographicSize;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * h / Screen.height, c.y + (p.y - Screen.height / 2f) * h / Screen.height, c.z + p.z);
		}

		public Ray ScreenPointToRay(Vector3 p) => new Ray { origin = ScreenToWorldPoint(p), direction = new Vector3(0, 0, 1) };
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch { public Vector2 position; public TouchPhase phase; }

	// This frame's input, set by the host.
	public static class Input {
		public static Touch[] touches = [];
		public static KeyCode? keyDown;
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetKeyDown(KeyCode key) => keyDown == key;
		// The first finger is reported as mouse button 0 too.
		public static Vector3 mousePosition => touchCount > 0 ? touches[0].position : default;
		public static bool GetMouseButtonDown(int button) => button == 0 && touchCount > 0 && touches[0].phase == TouchPhase.Began;
	}

	// A box of the given size round its transform's position.
	public class Collider2D : Component {
		public Vector2 size;
		/// <summary>
		/// The box ignores the transform's scale, unlike a Unity BoxCollider2D, which scales with
		/// it.
		/// </summary>
		public bool OverlapPoint(Vector2 p) {
			Vector2 c = transform.position;
			return Math.Abs(p.x - c.x) <= size.x / 2 && Math.Abs(p.y - c.y) <= size.y / 2;
		}
	}

	public struct RaycastHit2D {
		public Collider2D collider;
		public Transform transform => collider.transform;
		public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
	}

	public static class Physics2D {
		// Every caller casts with a zero 2D direction: the hit is the collider under the origin.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => new RaycastHit2D {
			collider = GameObject.scene.Select(o => o.GetComponent<Collider2D>()).FirstOrDefault(c => c != null && c.OverlapPoint(origin))
		};
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity, totalForce;
		public float totalTorque;
		/// <summary>
		/// Forces and torque are only summed here and never change velocity or position, unlike
		/// Unity, which applies them in the physics step.
		/// </summary>
		public void AddForce(Vector2 force) { totalForce = totalForce + force; }
		public void AddTorque(float torque) { totalTorque += torque; }
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class GUIText : Component { public string text; }
	public struct Bounds { public Vector3 size; }
	public class Sprite { public Bounds bounds; }
	public class SpriteRenderer : Component { public Sprite sprite; }

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory for the process, unlike Unity, which saves them between runs.
		/// </summary>
		static Dictionary<string, int> ints = new();
		public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	// Both are recorded for the host to act on after the frame.
	public static class Application {
		public static string levelToLoad;
		public static bool quit;
		public static void LoadLevel(string name) { levelToLoad = name; }
		public static void Quit() { quit = true; }
	}
}
