// A plain stand-in for the Unity engine's scene objects: objects, their components and transforms,
// and the behaviours that the scripts derive from. Only what the scripts and the player call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public readonly Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;
		internal readonly List<Component> components = new List<Component>();

		// A new object joins the scene that is being built, as in Unity.
		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found)
					return found;
			}
			return default(T);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.activeSelf && o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		// Runs the method after that many seconds of game time.
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Call(this, methodName, Engine.time + time));
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	public class HideInInspector : Attribute
	{
	}
}
