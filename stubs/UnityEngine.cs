// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: only the members that
// src/ calls, plus the few that the start and the tests drive (marked "not Unity's").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }

		// Unity lets an object stand for a bool: true while it exists.
		public static implicit operator bool (Object exists)
		{
			return exists != null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		// Running coroutines, each with the scaled seconds it still waits.
		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wait;
		}

		static readonly List<Routine> routines = new List<Routine> ();
		bool awake, started;

		public static void print (object message)
		{
			Debug.Log (message);
		}

		public void StartCoroutine (string methodName)
		{
			StartCoroutine ((IEnumerator)Call (methodName));
		}

		public void StartCoroutine (IEnumerator routine)
		{
			var running = new Routine { owner = this, body = routine };
			if (Step (running))
				routines.Add (running);
		}

		// Runs a coroutine to its next yield; false once it has ended.
		static bool Step (Routine routine)
		{
			if (!routine.body.MoveNext ())
				return false;
			var wait = routine.body.Current as WaitForSeconds;
			routine.wait = wait == null ? 0 : wait.seconds;
			return true;
		}

		// Calls this script's method of that name, if it has one, and hands back what it returns.
		object Call (string message)
		{
			var method = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method == null ? null : method.Invoke (this, null);
		}

		// Awake once, then OnEnable, as the object becomes active; OnDisable and an end to its
		// coroutines as it goes inactive.
		internal void Enable (bool active)
		{
			if (active) {
				if (!awake) {
					awake = true;
					Call ("Awake");
				}
				Call ("OnEnable");
			} else {
				Call ("OnDisable");
				routines.RemoveAll (routine => routine.owner == this);
			}
		}

		// Not Unity's: one frame of the player loop. Time passes for the coroutines already
		// running, Start runs before a behaviour's first Update, then the coroutines whose wait
		// is over go on to their next yield.
		public static void Frame (float deltaTime)
		{
			var running = routines.ToArray ();
			foreach (var routine in running)
				routine.wait -= deltaTime * Time.timeScale;
			var behaviours = GameObject.all.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToArray ();
			foreach (var behaviour in behaviours.Where (b => !b.started)) {
				behaviour.started = true;
				behaviour.Call ("Start");
			}
			foreach (var behaviour in behaviours)
				behaviour.Call ("Update");
			foreach (var routine in running)
				if (routines.Contains (routine) && routine.wait <= 0.0001f && !Step (routine))
					routines.Remove (routine);
			Input.heldBefore = Input.held;
		}

		// Not Unity's: the old scene's objects and coroutines go when another scene loads.
		public static void Unload ()
		{
			GameObject.all.Clear ();
			routines.Clear ();
		}
	}

	public class GameObject : Object {
		// Not Unity's: every object of the open scene, in the order they were made.
		public static readonly List<GameObject> all = new List<GameObject> ();

		readonly List<Component> components = new List<Component> ();
		bool wasActive = true;

		public string tag = "Untagged";

		public bool activeSelf { get; private set; }

		public Transform transform { get; private set; }

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
			foreach (var other in all.ToArray ())
				other.Refresh ();
		}

		// Tells the behaviours when this object has come into or gone out of the hierarchy.
		void Refresh ()
		{
			if (wasActive == activeInHierarchy)
				return;
			wasActive = !wasActive;
			foreach (var behaviour in GetComponents<MonoBehaviour> ())
				behaviour.Enable (wasActive);
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		public Component AddComponent (Type componentType)
		{
			var component = (Component)Activator.CreateInstance (componentType);
			component.gameObject = this;
			components.Add (component);
			if (wasActive && component is MonoBehaviour)
				((MonoBehaviour)component).Enable (true);
			return component;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public static GameObject Find (string name)
		{
			return all.Find (o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return all.Find (o => o.activeInHierarchy && o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return all.FindAll (o => o.activeInHierarchy && o.tag == tag).ToArray ();
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	// Holds its rotation as Euler angles, each within 0 to 360.
	public struct Quaternion {
		public Vector3 eulerAngles { get; private set; }

		public static Quaternion Euler (Vector3 euler)
		{
			return new Quaternion { eulerAngles = new Vector3 (Repeat (euler.x), Repeat (euler.y), Repeat (euler.z)) };
		}

		static float Repeat (float angle)
		{
			return angle - 360f * MathF.Floor (angle / 360f);
		}
	}

	public static class Time {
		public static float timeScale = 1f;
	}

	public enum NetworkReachability {
		NotReachable,
		ReachableViaLocalAreaNetwork
	}

	public static class Application {
		// Not Unity's: the scene names in build order, and a load waiting for the end of the frame.
		public static string[] levels;
		public static string levelToLoad;

		public static int loadedLevel;

		public static string loadedLevelName { get { return levels[loadedLevel]; } }

		public static NetworkReachability internetReachability = NetworkInterface.GetIsNetworkAvailable () ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

		public static event Action quitting;

		public static void LoadLevel (string name)
		{
			levelToLoad = name;
		}

		public static void LoadLevel (int index)
		{
			levelToLoad = levels[index];
		}

		public static void Quit ()
		{
			Debug.Log ("Quit");
			if (quitting != null)
				quitting ();
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL " + url);
		}
	}

	// Held in memory for the run.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			ints.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
		}
	}

	public enum KeyCode {
		Escape
	}

	public static class Input {
		// Not Unity's: the key the start holds down for this frame, and the one held the frame before.
		public static KeyCode? held;
		internal static KeyCode? heldBefore;

		public static bool GetKey (KeyCode key)
		{
			return held == key;
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return held == key && heldBefore != key;
		}
	}

	public class AudioClip : Object {
	}

	// There is no speaker here: each sound goes to the log.
	public class AudioSource : Behaviour {
		public void PlayOneShot (AudioClip clip)
		{
			Debug.Log ("PlayOneShot " + clip.name);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	// The player's log is standard error.
	public static class Debug {
		public static void Log (object message)
		{
			Console.Error.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	public class SerializeField : Attribute {
	}

	public class HideInInspector : Attribute {
	}

	public class HeaderAttribute : Attribute {
		public HeaderAttribute (string header)
		{
		}
	}

	public class SpaceAttribute : Attribute {
		public SpaceAttribute (float height)
		{
		}
	}
}

namespace UnityEngine.SceneManagement {
}

namespace UnityEngine.SocialPlatforms {
}
