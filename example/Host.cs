/*
 * Builds a fixed scene of stub objects and scripts, then plays it one frame per line from standard
 * input and prints the resulting state. Build and Frame share the static GameObject.scene and
 * Input, so Build must run first, and running it again resets the scene. Frame turns words into
 * input, calls the scripts' messages in Unity's order through Send, and reads the state back by
 * object name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Does the Unity editor's part: builds the scene that the scripts look up and plays it frame by frame.
public static class Host {

	static void Main () {
		Build ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Console.WriteLine (Frame (line));
	}

	public static void Build () {
		// Build runs once per test; without clearing, older objects would stay and Find, which
		// returns the first match in creation order, would pick them.
		GameObject.scene.Clear ();
		GameObject hero = new GameObject ("Hero");
		hero.tag = "Player";
		hero.AddComponent<Rigidbody2D> ();
		hero.AddComponent<BoxCollider2D> ();
		hero.AddComponent<PlayerController> ();
		GameObject menuBox = new GameObject ("MenuBox");
		menuBox.AddComponent<SpriteRenderer> ();
		menuBox.AddComponent<BoxCollider2D> ();
		new GameObject ("MenuMaster").AddComponent<MenuController> ();
		GameObject item = new GameObject ("Item");
		item.AddComponent<BoxCollider2D> ();
		item.AddComponent<ObjectReaction> ();
		Transform background = new GameObject ("Background").AddComponent<BackgroundChanger> ().transform;
		foreach (string variant in new[] { "aDark", "aLight", "aBlurry", "cDark", "cLight", "cBlurry" })
			new GameObject (variant).AddComponent<SpriteRenderer> ().transform.parent = background;
		for (int label = 1; label <= 2; label++) {
			veryfy room = new GameObject ("Room" + label).AddComponent<veryfy> ();
			room.roomLabel = label;
			room.transform.parent = background;
		}
		Transform camera = new GameObject ("Main Camera").transform;
		camera.position = new Vector3 (0, 0, -10);
		new GameObject ("CameraTrigger").AddComponent<MoveCamera> ().camera = camera;
		// Awake reaches every script, enabled or not, before any Start, which goes only to enabled
		// ones.
		Send (GameObject.scene, "Awake", false);
		Send (GameObject.scene, "Start", true);
		// The hero starts standing on the floor.
		Send (new[] { hero }, "OnCollisionEnter2D", false, new Collision2D ());
	}

	// One frame, in Unity's order; the words are right, left, jump, click, enter TRIGGER OBJECT
	// and, last, the number of physics steps if not 1.
	public static string Frame (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		Input.axes["Horizontal"] = words.Contains ("right") ? 1 : words.Contains ("left") ? -1 : 0;
		Input.buttonsDown.Clear ();
		if (words.Contains ("jump"))
			Input.buttonsDown.Add ("Jump");
		Input.mouseButtonsDown.Clear ();
		if (words.Contains ("click"))
			Input.mouseButtonsDown.Add (0);
		// The last word, if a number, is the step count: "jump 0" runs no FixedUpdate, and an
		// empty line or a last word that is not a number runs one.
		for (int step = int.TryParse (words.LastOrDefault (), out int steps) ? steps : 1; step > 0; step--)
			Send (GameObject.scene, "FixedUpdate", true);
		int enter = Array.IndexOf (words, "enter");
		// The word after enter names the receiver, the next the object whose collider is passed;
		// if that object or its collider is missing, nothing is sent.
		Collider2D other = enter >= 0 && enter + 2 < words.Length ? GameObject.Find (words[enter + 2])?.GetComponent<Collider2D> () : null;
		if (other != null)
			Send (new[] { GameObject.Find (words[enter + 1]) }, "OnTriggerEnter2D", false, other);
		if (words.Contains ("click"))
			Send (new[] { GameObject.Find ("Item") }, "OnMouseOver", false);
		Send (GameObject.scene, "Update", true);

		Transform hero = GameObject.Find ("Hero").transform;
		Transform background = GameObject.Find ("Background").transform;
		Vector3 at = GameObject.Find ("Main Camera").transform.position;
		// The pattern 0.## drops trailing zeros, so 20.00 prints as 20 and 2.016 as 2.02.
		return string.Format (CultureInfo.InvariantCulture,
			"velocity=({0:0.##}, {1:0.##}) scaleX={2} menu={3} controller={4} item={5} room={6} shown={7} camera=({8:0.##}, {9:0.##}, {10:0.##})",
			hero.rigidbody2D.velocity.x, hero.rigidbody2D.velocity.y, hero.localScale.x,
			GameObject.Find ("MenuBox").GetComponent<SpriteRenderer> ().enabled, hero.GetComponent<PlayerController> ().enabled,
			GameObject.Find ("Item") != null, background.GetComponent<BackgroundChanger> ().activeRoom,
			string.Join (",", background.GetComponentsInChildren<SpriteRenderer> ().Where (r => r.enabled).Select (r => r.name)),
			at.x, at.y, at.z);
	}

	// Calls the message on the scripts of the objects still in the scene, as Unity does by name.
	static void Send (IEnumerable<GameObject> objects, string message, bool onlyEnabled, params object[] args) {
		// Copying first lets scripts call Destroy mid-loop without breaking enumeration, while the
		// lazy Contains check skips objects destroyed earlier in this send and drops a null from
		// Find.
		foreach (GameObject g in objects.ToArray ().Where (GameObject.scene.Contains))
			foreach (MonoBehaviour script in g.GetComponents<MonoBehaviour> ())
				if (script.enabled || !onlyEnabled)
					script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (script, args);
	}
}
