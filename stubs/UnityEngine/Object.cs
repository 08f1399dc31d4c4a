// Stand-in for the Unity engine, which is not here: objects, components and transforms as the
// game's scripts use them. Only the members that src/, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static implicit operator bool (Object o) { return o != null; }

		public static Object Instantiate (Object original) { return (Object)original.MemberwiseClone (); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) { Engine.Toggle (this, () => activeSelf = value); }

		public static GameObject Find (string name) { return Engine.objects.Find (o => o.name == name && o.activeInHierarchy); }

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return default (T);
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		// This object and its active descendants, depth first.
		public T[] GetComponentsInChildren<T> ()
		{
			List<T> found = new List<T> ();
			Collect (transform, found);
			return found.ToArray ();
		}

		static void Collect<T> (Transform t, List<T> found)
		{
			foreach (Component c in t.gameObject.components)
				if (c is T one)
					found.Add (one);
			foreach (Transform child in t.children)
				if (child.gameObject.activeSelf)
					Collect (child, found);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled { get { return on; } set { Engine.Toggle (gameObject, () => on = value); } }

		public bool isActiveAndEnabled { get { return on && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		public void StartCoroutine (IEnumerator routine) { Engine.StartCoroutine (this, routine); }

		public static void print (object message) { Debug.Log (message); }
	}

	// Positions are world positions; a parent is only a link and does not carry its children along.
	public class Transform : Component
	{
		Transform up;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler (0, 0, 0);

		public Transform parent
		{
			get { return up; }
			set
			{
				up?.children.Remove (this);
				up = value;
				up?.children.Add (this);
			}
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value.x, value.y, value.z); } }

		public Transform FindChild (string name) { return children.Find (c => c.name == name); }

		public Vector3 InverseTransformDirection (Vector3 direction) { return new Quaternion (-rotation.x, -rotation.y, -rotation.z, rotation.w) * direction; }

		public Vector3 InverseTransformPoint (Vector3 point) { return InverseTransformDirection (point - position); }

		public void LookAt (Vector3 target)
		{
			Vector3 d = target - position;
			float flat = MathF.Sqrt (d.x * d.x + d.z * d.z);
			eulerAngles = new Vector3 (-MathF.Atan2 (d.y, flat) * Mathf.Rad2Deg, MathF.Atan2 (d.x, d.z) * Mathf.Rad2Deg, 0);
		}
	}
}
