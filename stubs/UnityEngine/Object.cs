// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform and RectTransform. The lifecycle and the frame loop that drive them are in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum Space { World, Self }

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get => objectName; set => objectName = value; }

		// As in Unity, a destroyed object compares equal to null and is false.
		static bool Dead(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !Dead(o);
		public override bool Equals(object other) => other is Object o ? this == o : other == null && Dead(this);
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj) => Host.Destroy(obj, 0);
		public static void Destroy(Object obj, float t) => Host.Destroy(obj, t);
		public static void DontDestroyOnLoad(Object target) => Host.Keep(target);

		public static T Instantiate<T>(T original) where T : Object => (T)Host.Clone(original);

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var clone = Instantiate(original);
			var t = clone is GameObject g ? g.transform : ((Component)(Object)clone).transform;
			t.position = position;
			t.rotation = rotation;
			return clone;
		}

		/// <summary>
		/// Gives the bare name, where Unity's ToString adds the type in brackets after it.
		/// </summary>
		public override string ToString() => name;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeFlag = true;
		internal bool prefab;
		internal bool kept;

		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			// Every object gets a RectTransform here, whereas Unity gives a plain Transform to
			// objects that are not UI.
			transform = new RectTransform { gameObject = this };
			Host.Register(this);
		}

		public bool activeSelf => activeFlag;
		public bool activeInHierarchy => activeFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (activeFlag == value) return;
			bool was = activeInHierarchy;
			activeFlag = value;
			Host.ActiveChanged(this, was);
		}

		public void SetActiveRecursively(bool state)
		{
			foreach (var child in transform.children.ToList()) child.gameObject.SetActiveRecursively(state);
			SetActive(state);
		}

		public T GetComponent<T>() where T : class
		{
			if (transform is T t) return t;
			foreach (var c in components) if (c is T found) return found;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			Host.Added(c);
			return c;
		}

		public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (var b in components.OfType<MonoBehaviour>().ToList())
					received |= b.Call(methodName);
			// A missing receiver throws here; Unity only logs an error and goes on.
			if (!received && options == SendMessageOptions.RequireReceiver)
				throw new InvalidOperationException($"SendMessage {methodName} has no receiver on {name}");
		}

		public static GameObject Find(string name) =>
			Host.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

		public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
			gameObject.SendMessage(methodName, options);
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field: turning it off or on calls no OnDisable or OnEnable, where Unity's
		/// enabled property calls them.
		/// </summary>
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal double resumeAt;
		internal int resumeFrame;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

		public static void print(object message) => Host.Log(message?.ToString());

		internal MethodInfo Method(string methodName, int parameters)
		{
			var key = (GetType(), methodName, parameters);
			if (!methods.TryGetValue(key, out var m))
				methods[key] = m = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == parameters);
			return m;
		}

		// Calls a message or lifecycle method by name; one that returns IEnumerator starts as a coroutine.
		internal bool Call(string methodName, params object[] args)
		{
			var m = Method(methodName, args.Length);
			if (m == null) return false;
			try
			{
				if (m.Invoke(this, args) is IEnumerator routine) StartCoroutine(routine);
			}
			catch (TargetInvocationException e) when (e.InnerException != null)
			{
				// As in Unity, a script's exception is logged and the frame goes on.
				Host.Log($"Exception in {GetType().Name}.{methodName}: {e.InnerException}");
			}
			return true;
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				// Keeps the world position and rotation, as Unity's default does.
				var p = position;
				var r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform root => parentTransform == null ? this : parentTransform.root;

		public Vector3 position
		{
			// Ignores each parent's localScale, which Unity applies to the local position when it
			// computes the world position.
			get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
			set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
		}

		public Quaternion rotation
		{
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value);
		}

		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

		public void Translate(Vector3 translation, Space relativeTo = Space.Self) =>
			position += relativeTo == Space.World ? translation : rotation * translation;

		public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);

		public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position, Vector3.up);
	}

	public class RectTransform : Transform { }
}
