// Stand-in for the Unity engine: only what src/ and example/Track.cs call; no physics, rendering, sound or timers.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static Vector3 up => new (0, 1, 0);
		public static Vector3 operator * (Vector3 v, float f) => new (v.x * f, v.y * f, v.z * f);
	}
	public struct Quaternion {
		public Vector3 eulerAngles;
		public static Quaternion identity;
	}
	public static class Time {
		public static float deltaTime, timeSinceLevelLoad;
	}
	public class HeaderAttribute : Attribute { public HeaderAttribute (string header) { } }
	public class HideInInspector : Attribute { }
	public class RangeAttribute : Attribute { public RangeAttribute (float min, float max) { } }

	public class Object {
		public string name;
		/// <summary>
		/// Unity copies the original's components and applies the rotation; this clone has only a
		/// Transform.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			var clone = new GameObject (original.name + "(Clone)");
			clone.transform.position = position;
			return clone;
		}
		/// <summary>
		/// Unity waits t seconds and can also destroy components; this removes a GameObject from
		/// the scene at once.
		/// </summary>
		public static void Destroy (Object obj, float t = 0) => GameObject.scene.Remove ((GameObject) obj);
	}
	public class GameObject : Object {
		public static List<GameObject> scene = new ();
		public List<Component> components = new ();
		public Transform transform;
		public string tag;
		public bool activeSelf = true;
		public GameObject (string name) { this.name = name; scene.Add (this); transform = AddComponent<Transform> (); }
		public void SetActive (bool value) => activeSelf = value;
		public bool CompareTag (string tag) => this.tag == tag;
		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this, name = name };
			components.Add (component);
			component.Call ("Awake");
			return component;
		}
	}
	public class Component : Object {
		public GameObject gameObject;
		public bool enabled = true;
		public Transform transform => gameObject.transform;
		public bool CompareTag (string tag) => gameObject.CompareTag (tag);
		public T GetComponent<T> () where T : Component => (T) gameObject.components.Find (c => c is T);
		public void Call (string method, params object[] args) =>
			GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (this, args);
	}
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public void Rotate (Vector3 euler) => Rotate (euler.x, euler.y, euler.z);
		/// <summary>
		/// Unity keeps eulerAngles within 0 to 360; this adds angles without wrapping.
		/// </summary>
		public void Rotate (float x, float y, float z) {
			var e = rotation.eulerAngles;
			rotation.eulerAngles = new (e.x + x, e.y + y, e.z + z);
		}
	}
	public class Collider : Component { }
	public class Rigidbody : Component { public Vector3 velocity; }
	public class Collision {
		public Collider collider;
		public GameObject gameObject => collider.gameObject;
	}
	public class AudioClip : Object { }
	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip) => Console.WriteLine (name + " plays " + clip.name);
		public void Stop () => Console.WriteLine (name + " stops");
	}
	public class MonoBehaviour : Component {
		public static void print (object message) => Console.WriteLine (message);
		/// <summary>
		/// Unity calls the method after time seconds; this calls it at once.
		/// </summary>
		public void Invoke (string method, float time) => Call (method);
	}
}

namespace UnityEngine.UI {
	public class Text : Component { public string text; }
}
