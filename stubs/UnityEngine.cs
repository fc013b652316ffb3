// Stand-in for the Unity engine (UnityEngine). It is not the engine: it holds only the members that
// the game's scripts, the replacements beside this file and the host call, and the player loop that
// Unity runs, here driven frame by frame by a host. Nothing is drawn; what a person would see or
// hear prints one line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool dying;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null && !obj.dying) {
				obj.dying = true;
				Player.doomed.Add(obj);
			}
		}

		public static void DestroyObject(Object obj)
		{
			Destroy(obj);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			foreach (Type type in components)
				AddComponent(type);
			Player.objects.Add(this);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>Each type that [RequireComponent] names is added first, when the object lacks it.</summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.type) == null)
					AddComponent(required.type);
			Component component = (Component)Activator.CreateInstance(type, true);
			component.name = name;
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name)
		{
			return Player.objects.Find(o => o.name == name);
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		/// <summary>Calls the method on each behaviour of the object that has it.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour)
					Player.Call((MonoBehaviour)component, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}
	}

	/// <summary>No parenting: position and localPosition are one value.</summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Vector3 eulerAngles;

		public Vector3 position {
			get { return localPosition; }
			set { localPosition = value; }
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>Runs the routine to its first yield at once; the player loop resumes it.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Player.Resume(this, routine);
		}
	}

	public class BoxCollider : Component
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class ParticleSystem : Component
	{
		public void Play()
		{
			Console.WriteLine(name + ": sparkle plays");
		}
	}

	public class AudioSource : Component
	{
		public void Play()
		{
			Console.WriteLine(name + ": sound plays");
		}
	}

	public class Camera : Component
	{
		/// <summary>The loaded level's camera.</summary>
		public static Camera main {
			get {
				foreach (GameObject o in Player.objects)
					if (o.GetComponent<Camera>() != null)
						return o.GetComponent<Camera>();
				return null;
			}
		}

		/// <summary>The stand-in's screen is in world units.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Application
	{
		public static int loadedLevel;

		/// <summary>Only requests the change: it is made at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Player.pendingLevel = index;
		}
	}

	public static class Time
	{
		public static readonly float deltaTime = 0.02f;
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	/// <summary>
	/// The player loop that Unity runs. Each Frame, of Time.deltaTime seconds: Start once on each new
	/// behaviour, the mouse messages, Update, the coroutines whose wait has run out, then the pending
	/// destroys and a pending LoadLevel.
	/// </summary>
	public static class Player
	{
		/// <summary>The host's builder: makes the objects of the level it is given.</summary>
		public static Action<int> Builder;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static int pendingLevel = -1;
		static readonly List<Waiting> waiting = new List<Waiting>();
		static double time;
		static bool pressed, held;
		static GameObject mouseTarget;

		class Waiting
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public double until;
		}

		/// <summary>Removes the level's objects, sets loadedLevel and has the builder make the new ones.</summary>
		public static void Load(int level)
		{
			foreach (GameObject o in objects) {
				o.dying = true;
				o.components.ForEach(c => c.dying = true);
			}
			objects.Clear();
			waiting.Clear();
			mouseTarget = null;
			pendingLevel = -1;
			Application.loadedLevel = level;
			Console.WriteLine("level " + level + " loaded");
			Builder(level);
		}

		public static void Press(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0f);
			pressed = held = true;
			Frame();
		}

		public static void Move(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0f);
			Frame();
		}

		public static void Release()
		{
			held = false;
			Frame();
		}

		/// <summary>Runs the frames of the given number of seconds.</summary>
		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--)
				Frame();
		}

		public static void Frame()
		{
			time += Time.deltaTime;
			List<MonoBehaviour> fresh;
			while ((fresh = Behaviours().FindAll(b => !b.started && !b.dying)).Count > 0)
				foreach (MonoBehaviour b in fresh) {
					b.started = true;
					Call(b, "Start", null);
				}
			if (pressed) {
				pressed = false;
				mouseTarget = objects.Find(Holds);
				Mouse("OnMouseDown");
			}
			else if (held)
				Mouse("OnMouseDrag");
			if (!held) {
				Mouse("OnMouseUp");
				mouseTarget = null;
			}
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && !b.dying)
					Call(b, "Update", null);
			waiting.RemoveAll(w => w.owner.dying || w.owner.gameObject.dying);
			foreach (Waiting w in waiting.FindAll(w => w.until <= time + 1e-6)) {
				waiting.Remove(w);
				Resume(w.owner, w.routine);
			}
			foreach (Object obj in doomed) {
				if (obj is GameObject) {
					objects.Remove((GameObject)obj);
					((GameObject)obj).components.ForEach(c => c.dying = true);
				}
				else
					((Component)obj).gameObject.components.Remove((Component)obj);
			}
			doomed.Clear();
			if (pendingLevel >= 0)
				Load(pendingLevel);
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (!routine.MoveNext())
				return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			waiting.Add(new Waiting { owner = owner, routine = routine, until = time + (wait == null ? 0f : wait.seconds) });
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components)
					if (c is MonoBehaviour)
						all.Add((MonoBehaviour)c);
			return all;
		}

		/// <summary>Calls the method, private or not, when the behaviour has it.</summary>
		internal static void Call(MonoBehaviour behaviour, string methodName, object value)
		{
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new object[] { value }, null);
		}

		/// <summary>Objects without a live BoxCollider get no mouse messages.</summary>
		static void Mouse(string message)
		{
			if (mouseTarget != null && LiveCollider(mouseTarget) != null)
				mouseTarget.SendMessage(message);
		}

		static BoxCollider LiveCollider(GameObject o)
		{
			BoxCollider box = o.GetComponent<BoxCollider>();
			return box == null || box.dying ? null : box;
		}

		/// <summary>The BoxCollider spans position + center, ± size × localScale / 2.</summary>
		static bool Holds(GameObject o)
		{
			BoxCollider box = LiveCollider(o);
			if (box == null)
				return false;
			Vector3 middle = o.transform.position + box.center;
			Vector3 scale = o.transform.localScale;
			Vector3 mouse = Input.mousePosition;
			return Math.Abs(mouse.x - middle.x) <= box.size.x * scale.x / 2 && Math.Abs(mouse.y - middle.y) <= box.size.y * scale.y / 2;
		}
	}
}
