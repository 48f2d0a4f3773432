// Stand-in for the Unity engine's scene objects: objects, components, scripts, messages and
// coroutines, with EngineHost for the host that plays the engine's part and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		public static void DestroyImmediate(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject gameObject)
			{
				GameObject.scene.Remove(gameObject);
				foreach (Component component in gameObject.components)
					component.destroyed = true;
			}
			else if (obj is Component component)
				component.gameObject.components.Remove(component);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).keptAcrossLoads = true;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;
		public bool keptAcrossLoads;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return scene.Find(gameObject => gameObject.activeSelf && gameObject.name == name);
		}

		public T GetComponent<T>()
		{
			return (T)(object)components.Find(component => component is T);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Exists(required.type.IsInstanceOfType))
					AddComponent(required.type);
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (field.FieldType == typeof(string) && field.GetValue(component) == null)
					field.SetValue(component, "");
			components.Add(component);
			if (activeSelf)
				component.Call("Awake");
			return component;
		}

		public void SetActive(bool value)
		{
			bool awaking = value && !activeSelf;
			activeSelf = value;
			if (awaking)
				foreach (Component component in components.ToArray())
					component.Call("Awake");
		}

		/// <summary>
		/// A message that no component answers is dropped silently here. Unity's SendMessage logs
		/// an error by default.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
				component.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal object Call(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method == null)
				return null;
			return method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class Transform : Component
	{
		Vector3 angles;
		public Vector3 position;
		/// <summary>
		/// In this stub the parent is only a link, and moving it never moves this transform. In
		/// Unity, children follow their parent.
		/// </summary>
		public Transform parent;

		public Vector3 eulerAngles
		{
			get { return angles; }
			set { angles = new Vector3(Mathf.Repeat(value.x, 360), Mathf.Repeat(value.y, 360), Mathf.Repeat(value.z, 360)); }
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(string methodName)
		{
			// None of the coroutine runs until the next EngineHost.RunFrames frame. Unity runs it
			// at once, up to its first yield.
			EngineHost.coroutines.Add((this, (IEnumerator)Call(methodName)));
		}

		public void StopAllCoroutines()
		{
			EngineHost.coroutines.RemoveAll(coroutine => coroutine.owner == this);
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

	public class ExecuteInEditMode : Attribute
	{
	}

	public static class EngineHost
	{
		internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();

		public static void NewScene()
		{
			GameObject.scene.Clear();
			coroutines.Clear();
		}

		// Each frame: Start once for scripts not yet started, then Update, then one step of each coroutine.
		public static void RunFrames(int count, float deltaTime = 1f / 60f)
		{
			for (int frame = 0; frame < count; frame++)
			{
				Time.deltaTime = deltaTime;
				Component[] scripts = GameObject.scene.Where(gameObject => gameObject.activeSelf).SelectMany(gameObject => gameObject.components).ToArray();
				foreach (Component script in scripts)
					if (script && !script.started)
					{
						script.started = true;
						script.Call("Start");
					}
				foreach (Component script in scripts)
					if (script)
						script.Call("Update");
				foreach (var coroutine in coroutines.ToArray())
					if (!coroutine.owner || !coroutine.routine.MoveNext())
						coroutines.Remove(coroutine);
			}
		}
	}
}
