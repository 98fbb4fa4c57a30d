// Stand-in for the Unity engine: components, behaviours and transforms.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject owner;
		public bool active = true;

		internal override bool IsDead { get { return destroyed || owner.IsDead; } }

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public new string name { get { return owner.name; } set { owner.name = value; } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in owner.components) if (c is T t) found.Add(t);
			foreach (Transform child in transform) found.AddRange(child.GetComponentsInChildren<T>());
			return found.ToArray();
		}

		public Renderer renderer { get { return owner.renderer; } }
		public Collider collider { get { return owner.collider; } }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public Light light { get { return owner.light; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string method, float delay) { Engine.Schedule(this, method, delay, 0); }

		public void InvokeRepeating(string method, float delay, float rate) { Engine.Schedule(this, method, delay, rate); }

		/// <summary>
		/// In this stub this writes to standard error; Unity's print sends the message to the
		/// console log.
		/// </summary>
		public static void print(object message) { System.Console.Error.WriteLine(message); }
	}

	public class Transform : Component, IEnumerable
	{
		Vector3 place;
		Transform up;
		List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		// Children move along with their parent.
		public Vector3 position
		{
			get { return place; }
			set
			{
				Vector3 shift = value - place;
				place = value;
				foreach (Transform child in children) child.position = child.position + shift;
			}
		}

		public Transform parent
		{
			get { return up; }
			set
			{
				if (up != null) up.children.Remove(this);
				up = value;
				if (up != null) up.children.Add(this);
			}
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public void LookAt(Vector3 point) { rotation = Quaternion.LookRotation(point - place); }
		public void LookAt(Transform target) { LookAt(target.position); }
	}
}
