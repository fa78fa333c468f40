// Stand-in for the Unity engine, a host that is not rebuilt here: only the members that src/ calls,
// and what the example's start needs to build a scene and set input, doing their real work.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public enum KeyCode { None }

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 right { get { return new Vector2 (1, 0); } }
		public static Vector2 up { get { return new Vector2 (0, 1); } }
		public static Vector2 operator * (Vector2 v, float d) { return new Vector2 (v.x * d, v.y * d); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			t = System.Math.Clamp (t, 0f, 1f);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public static class Mathf {
		public static float Abs (float f) { return System.Math.Abs (f); }
		public static float Sign (float f) { return f >= 0 ? 1 : -1; }
	}

	public static class Input {
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static HashSet<string> buttonsDown = new HashSet<string> ();
		public static HashSet<int> mouseButtonsDown = new HashSet<int> ();
		/// <summary>
		/// An axis that was never set reads 0 here, while Unity throws for an axis not set up.
		/// </summary>
		public static float GetAxis (string axisName) { return axes.GetValueOrDefault (axisName); }
		public static bool GetButtonDown (string buttonName) { return buttonsDown.Contains (buttonName); }
		public static bool GetMouseButtonDown (int button) { return mouseButtonsDown.Contains (button); }
	}

	public class Object {
		/// <summary>
		/// Removes the object at once, unlike Unity, which destroys it after the current Update
		/// loop; a component passed here is ignored, while Unity removes it.
		/// </summary>
		public static void Destroy (Object obj) { GameObject.scene.Remove (obj as GameObject); }
	}

	public class GameObject : Object {
		// The live objects, in the order they were made.
		public static List<GameObject> scene = new List<GameObject> ();
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			scene.Add (this);
			transform = AddComponent<Transform> ();
		}
		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}
		public T GetComponent<T> () where T : Component { return GetComponents<T> ().FirstOrDefault (); }
		public T[] GetComponents<T> () where T : Component { return components.OfType<T> ().ToArray (); }
		public static GameObject Find (string name) { return scene.Find (g => g.name == name); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		public T[] GetComponentsInChildren<T> () where T : Component {
			return GameObject.scene.Where (g => {
				Transform t = g.transform;
				while (t != null && t != transform)
					t = t.parent;
				return t != null;
			}).SelectMany (g => g.GetComponents<T> ()).ToArray ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Transform parent;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class Animator : Behaviour { }

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer { }

	public class Collider2D : Component {
		public bool enabled = true;
	}

	public class BoxCollider2D : Collider2D { }

	public class Collision2D { }

	public class Rigidbody2D : Component {
		public Vector2 velocity;

		// Force over one fixed step of 0.02 s on a mass of 1.
		public void AddForce (Vector2 force) {
			// Velocity changes at once here, while Unity applies added force during its next
			// physics step.
			velocity = new Vector2 (velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
		}
	}
}
