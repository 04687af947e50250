// Stand-in for the Unity engine's object model, not the engine: objects, game objects, components,
// behaviours and transforms, as the scripts use them. Engine.cs runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		static bool IsNull (Object o) => (object)o == null || o.destroyed;

		public static implicit operator bool (Object o) => !IsNull (o);

		public static bool operator == (Object a, Object b) => IsNull (a) || IsNull (b) ? IsNull (a) && IsNull (b) : ReferenceEquals (a, b);

		public static bool operator != (Object a, Object b) => !(a == b);

		public override bool Equals (object other) => other is Object o && this == o;

		public override int GetHashCode () => base.GetHashCode ();

		public static void Destroy (Object obj, float t = 0) => Engine.Destroy (obj, t);

		public static T FindObjectOfType<T> () where T : Object =>
			Engine.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).OfType<T> ().FirstOrDefault ();

		public static void DontDestroyOnLoad (Object target) => ((target as GameObject) ?? ((Component)target).gameObject).kept = true;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;
		public string tag = "Untagged";

		public GameObject (string name = "New Game Object")
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform { get; }

		public GameObject gameObject => this;

		public bool activeSelf => active;

		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		/// <summary>
		/// No OnEnable or OnDisable message is sent when the object is shown or hidden, unlike
		/// Unity, which sends them.
		/// </summary>
		public void SetActive (bool value)
		{
			bool shown = value && !active;
			active = value;
			if (!value)
				Engine.StopInactiveRoutines ();
			else if (shown && Engine.inFrame)
				Engine.AwakePass ();
		}

		public bool CompareTag (string tag) => this.tag == tag;

		public static GameObject FindGameObjectWithTag (string tag) => Engine.objects.FirstOrDefault (o => o.activeInHierarchy && o.tag == tag);

		/// <summary>
		/// A message that no script answers is dropped silently here, unlike Unity, which by
		/// default logs an error for a message with no receiver.
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			if (activeInHierarchy)
				foreach (var b in components.OfType<MonoBehaviour> ().ToList ())
					b.Call (methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time) => Engine.Invoke (this, methodName, time, 0);

		public void InvokeRepeating (string methodName, float time, float repeatRate) => Engine.Invoke (this, methodName, time, repeatRate);

		public void CancelInvoke (string methodName) => Engine.CancelInvoke (this, methodName);

		public Coroutine StartCoroutine (IEnumerator routine) => Engine.StartCoroutine (this, routine);

		/// <summary>Calls a message method by name, of any visibility, as the engine does; an
		/// exception is logged and the frame goes on.</summary>
		internal void Call (string methodName, object value = null)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (var type = GetType (); type != typeof (MonoBehaviour); type = type.BaseType) {
				var method = type.GetMethod (methodName, flags);
				if (method == null)
					continue;
				try {
					var result = method.Invoke (this, method.GetParameters ().Length == 0 ? null : new [] { value });
					if (result is IEnumerator routine)
						StartCoroutine (routine);
				} catch (TargetInvocationException e) {
					Debug.LogError (e.InnerException);
				}
				return;
			}
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward => rotation * Vector3.forward;

		public int childCount => children.Count;

		internal Transform root => parentTransform == null ? this : parentTransform.root;

		public Transform parent {
			get => parentTransform;
			set {
				// position is a single world field, so a child neither moves when it gets a parent
				// nor follows that parent later, unlike Unity, where a child moves with its
				// parent.
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public Transform GetChild (int index) => children [index];

		public void LookAt (Transform target) => rotation = Quaternion.LookRotation (target.position - position);

		public void Rotate (Vector3 eulers) => rotation = rotation * Quaternion.Euler (eulers.x, eulers.y, eulers.z);

		public void Translate (float x, float y, float z) => position = position + rotation * new Vector3 (x, y, z);
	}

	public class ScriptableObject : Object
	{
		/// <summary>
		/// Awake is not called on the new instance, unlike Unity's CreateInstance.
		/// </summary>
		public static T CreateInstance<T> () where T : ScriptableObject, new() => new T ();
	}
}
