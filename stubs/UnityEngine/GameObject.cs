// Stand-in for the Unity engine: objects, components and their messages, as the game's scripts use them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class GameObject
	{
		public GameObject(string name)
		{
			this.name = name;
			this.transform = new Transform
			{
				gameObject = this
			};
			SceneManager.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get
			{
				return this.activeSelf && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);
			}
		}

		public void SetActive(bool value)
		{
			this.activeSelf = value;
			if (value && SceneManager.loaded)
			{
				this.Wake();
			}
		}

		public T GetComponent<T>()
		{
			return this.components.OfType<T>().FirstOrDefault();
		}

		// The object and its active descendants.
		public T[] GetComponentsInChildren<T>()
		{
			if (!this.activeInHierarchy)
			{
				return new T[0];
			}
			return this.components.OfType<T>().Concat(this.transform.children.SelectMany((Transform child) => child.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		// Unity's serializer leaves no public array or List field null.
		public T AddComponent<T>() where T : Component, new()
		{
			// This stub runs no Awake on add, unlike Unity, which calls Awake during AddComponent
			// when the object is active. Here Awake comes only through Wake.
			T component = new T();
			component.gameObject = this;
			foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				Type type = field.FieldType;
				if (field.GetValue(component) == null && (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))))
				{
					field.SetValue(component, type.IsArray ? Array.CreateInstance(type.GetElementType(), 0) : Activator.CreateInstance(type));
				}
			}
			this.components.Add(component);
			return component;
		}

		public static GameObject Find(string name)
		{
			return SceneManager.objects.Find((GameObject gameObject) => gameObject.name == name && gameObject.activeInHierarchy);
		}

		public void SendMessage(string methodName, object value = null)
		{
			// With no receiver this stub throws MissingMethodException, whereas Unity's default
			// SendMessage only logs an error.
			if (!this.Call(methodName, value))
			{
				throw new MissingMethodException("SendMessage " + methodName + " has no receiver on " + this.name);
			}
		}

		// Messages reach the behaviours of active objects only.
		internal bool Call(string message, object argument)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in this.components.OfType<MonoBehaviour>().ToArray())
			{
				received |= this.activeInHierarchy && behaviour.Receive(message, argument);
			}
			return received;
		}

		// Awake runs once, when the object is first active.
		internal void Wake()
		{
			foreach (MonoBehaviour behaviour in this.components.OfType<MonoBehaviour>().ToArray())
			{
				if (this.activeInHierarchy && !behaviour.awoken)
				{
					behaviour.awoken = true;
					behaviour.Receive("Awake", null);
				}
			}
			foreach (Transform child in this.transform.children)
			{
				child.gameObject.Wake();
			}
		}

		public string name;

		public readonly Transform transform;

		public bool activeSelf { get; private set; } = true;

		internal readonly List<Component> components = new List<Component>();
	}

	public class Component
	{
		public T GetComponent<T>()
		{
			return this.gameObject.GetComponent<T>();
		}

		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get
			{
				return this.gameObject.transform;
			}
		}

		public string name
		{
			get
			{
				return this.gameObject.name;
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		// Messages are found by name, private methods included.
		internal bool Receive(string message, object argument)
		{
			MethodInfo method = base.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
			{
				return false;
			}
			method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, (method.GetParameters().Length == 0) ? null : new object[] { argument }, null);
			return true;
		}

		internal bool awoken;

		internal bool started;
	}

	// Positions without rotation or scale: the world position is the parent's plus the local one.
	public class Transform : Component
	{
		public Transform GetChild(int index)
		{
			return this.children[index];
		}

		public int childCount
		{
			get
			{
				return this.children.Length;
			}
		}

		internal Transform[] children
		{
			get
			{
				return (from gameObject in SceneManager.objects
				where gameObject.transform.parent == this
				select gameObject.transform).ToArray();
			}
		}

		public Vector3 position
		{
			get
			{
				return (this.parent == null) ? this.localPosition : (this.parent.position + this.localPosition);
			}
			set
			{
				this.localPosition = (this.parent == null) ? value : (value - this.parent.position);
			}
		}

		/// <summary>
		/// Setting parent keeps localPosition, so the world position moves with the new parent;
		/// Unity's parent setter keeps the world position instead.
		/// </summary>
		public Transform parent;

		public Vector3 localPosition;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);
	}
}
