// Stand-in for the Unity engine, not a rebuild: only the part of its API that the game's scripts
// call, on plain .NET, and the host's frame loop (Engine.Frame). It draws nothing; the only physics
// is a Rigidbody2D moving its object by its velocity.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// A component gets its own name field here, left null; in Unity a component's name is its
		/// GameObject's name.
		/// </summary>
		public string name;
		// The loaded scene's objects, prefabs included; LoadLevel drops those not kept.
		internal static readonly List<GameObject> scene = new List<GameObject>();

		// An active copy of a GameObject, with its components and child objects.
		public static Object Instantiate(Object original){
			GameObject copy = Copy((GameObject)original, null);
			// The copy is always made active; Unity's copy takes the original's active state.
			copy.SetActive(true);
			return copy;
		}
		static GameObject Copy(GameObject source, Transform parent){
			// The copy keeps the source's name, which the pool's Spawn matches on; Unity adds
			// "(Clone)" to a copy's name.
			GameObject copy = new GameObject(source.name);
			copy.active = false;
			copy.transform.position = source.transform.position;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.parent = parent;
			foreach(Component component in source.components.Skip(1))
			{
				// MemberwiseClone copies every field, private ones too, and the copy shares any
				// list or other object a field refers to; Unity copies only serialized fields and
				// gives the copy its own serialized lists.
				Component clone = (Component)component.MemberwiseClone();
				if(clone is MonoBehaviour behaviour) behaviour.awake = behaviour.started = false;
				copy.Add(clone);
			}
			foreach(Transform child in source.transform.children)
			{
				Copy(child.gameObject, copy.transform).active = child.gameObject.active;
			}
			return copy;
		}
		public static T[] FindObjectsOfType<T>() where T : Object {
			return scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}
		public static T FindObjectOfType<T>() where T : Object {
			return FindObjectsOfType<T>().FirstOrDefault();
		}
		/// <summary>
		/// Only a GameObject is taken here, and a component throws InvalidCastException; Unity also
		/// takes a component and keeps its GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target){
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept;

		public GameObject(string name){
			this.name = name;
			Add(new Transform());
			scene.Add(this);
		}
		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		// Awake runs at once when the object is active, else when it becomes so.
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			Add(component);
			Wake();
			return component;
		}
		internal void Add(Component component){
			component.gameObject = this;
			components.Add(component);
		}
		public T GetComponent<T>(){
			return components.OfType<T>().FirstOrDefault();
		}
		public void SetActive(bool value){
			active = value;
			Wake();
		}
		void Wake(){
			if(!activeInHierarchy) return;
			foreach(MonoBehaviour behaviour in components.OfType<MonoBehaviour>().Where(b => !b.awake).ToList())
			{
				behaviour.awake = true;
				behaviour.Call("Awake");
			}
			foreach(Transform child in transform.children) child.gameObject.Wake();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>(){
			return gameObject.GetComponent<T>();
		}
	}

	// Positions are world positions; a parent only groups its children.
	public class Transform : Component, IEnumerable {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Transform parent {
			get { return parentTransform; }
			set {
				if(parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if(value != null) value.children.Add(this);
			}
		}
		public IEnumerator GetEnumerator(){
			return children.ToList().GetEnumerator();
		}
	}

	public class MonoBehaviour : Component {
		internal bool awake, started;
		static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();

		// Calls the named method, private too, after that many seconds of game time.
		public void Invoke(string methodName, float time){
			Engine.invokes.Add((this, methodName, Time.time + time));
		}
		internal void Call(string method){
			MethodInfo found;
			if(!methods.TryGetValue((GetType(), method), out found))
			{
				for(System.Type type = GetType(); found == null && type != null; type = type.BaseType)
				{
					found = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
				}
				methods[(GetType(), method)] = found;
			}
			if(found != null) found.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class Rigidbody2D : MonoBehaviour {
		public Vector2 velocity;
		void Update(){
			transform.position += (Vector3)velocity * Time.deltaTime;
		}
	}

	// The host's loop.
	public static class Engine {
		internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();

		// Moves the game on by one frame: due Invokes, then each new behaviour's Start, then the
		// Update of every active behaviour.
		public static void Frame(float seconds){
			Time.deltaTime = seconds;
			Time.time += seconds;
			foreach(var call in invokes.Where(c => c.time <= Time.time).ToList())
			{
				invokes.Remove(call);
				if(Object.scene.Contains(call.target.gameObject)) call.target.Call(call.method);
			}
			List<MonoBehaviour> live = Object.FindObjectsOfType<MonoBehaviour>().ToList();
			foreach(MonoBehaviour behaviour in live.Where(b => !b.started).ToList())
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			foreach(MonoBehaviour behaviour in live.Where(b => b.gameObject.activeInHierarchy))
			{
				behaviour.Call("Update");
			}
		}
	}

	public static class Time {
		public static float deltaTime, time;
	}

	public static class Mathf {
		public static float Abs(float f){ return System.Math.Abs(f); }
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		// The upper bound is excluded; with min above max the result lies in (max, min].
		public static int Range(int min, int max){ return min + (int)(random.NextDouble() * (max - min)); }
		/// <summary>
		/// The max is excluded here as well; Unity's float Range includes it.
		/// </summary>
		public static float Range(float min, float max){ return min + (float)random.NextDouble() * (max - min); }
	}

	// Kept for the run.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue){
			int value;
			return prefs.TryGetValue(key, out value) ? value : defaultValue;
		}
		public static void SetInt(string key, int value){ prefs[key] = value; }
	}

	public static class Application {
		public static string loadedLevelName = "";
		// The host lays out the named scene.
		public static System.Action<string> levelLayout;

		public static void LoadLevel(string name){
			foreach(GameObject gone in Object.scene.Where(g => !g.kept).ToList())
			{
				gone.active = false;
				Object.scene.Remove(gone);
			}
			loadedLevelName = name;
			levelLayout(name);
		}
	}

	public static class Resources {
		// The host registers its assets here by name.
		public static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		/// <summary>
		/// A name not registered throws KeyNotFoundException; Unity's Resources.Load gives null.
		/// </summary>
		public static Object Load(string path){ return assets[path]; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z = 0){ this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3(0, 1); } }
		public static Vector3 right { get { return new Vector3(1, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b){ return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b){ return a + -b; }
		public static Vector3 operator -(Vector3 a){ return a * -1; }
		public static Vector3 operator *(Vector3 a, float d){ return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static float Distance(Vector3 a, Vector3 b){
			Vector3 d = a - b;
			return (float)System.Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta){
			float distance = Distance(current, target);
			return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
		}
		public static implicit operator Vector2(Vector3 v){ return new Vector2(v.x, v.y); }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y){ this.x = x; this.y = y; }
		public static Vector2 right { get { return new Vector2(1, 0); } }
		public static Vector2 operator -(Vector2 a){ return new Vector2(-a.x, -a.y); }
		public static Vector2 operator *(Vector2 a, float d){ return new Vector2(a.x * d, a.y * d); }
		public static implicit operator Vector3(Vector2 v){ return new Vector3(v.x, v.y); }
	}
}
