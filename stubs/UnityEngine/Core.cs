// Stand-in for the Unity engine (not Unity's code): objects, components, behaviours and transforms,
// with only the members that the game's scripts call. Host.cs runs the frames.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>A copy of the GameObject with its name, tag and scale, no parent and no components.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name) { tag = source.tag };
			copy.transform.localScale = source.transform.localScale;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj, float t = 0)
		{
			var gameObject = obj as GameObject ?? ((Component)obj).gameObject;
			Host.After(t, gameObject, () => Host.Remove(gameObject));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>The first active object of that name.</summary>
		public static GameObject Find(string name)
		{
			return Host.ActiveObjects.FirstOrDefault(o => o.name == name);
		}

		/// <summary>Calls the named method on every MonoBehaviour of this object that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
				Host.Call(behaviour, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		/// <summary>This object's components first, then its descendants' in hierarchy order.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			var found = gameObject.components.OfType<T>().ToList();
			foreach (var child in transform.children)
				found.AddRange(child.GetComponentsInChildren<T>());
			return found.ToArray();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Runs the routine up to its first yield now; the host resumes it on scaled time.</summary>
		public void StartCoroutine(IEnumerator routine) { Host.Resume(this, routine); }

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Host.Call(this, methodName));
		}

		public void Invoke(string methodName, float time)
		{
			Host.After(time, gameObject, () => Host.Call(this, methodName));
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		/// <summary>Setting it keeps localPosition, so a child is placed relative to its new parent.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Transform GetChild(int index) { return children[index]; }
		public int GetChildCount() { return children.Count; }

		public void LookAt(Vector3 worldPosition)
		{
			rotation = Quaternion.LookRotation(worldPosition - position);
		}

		/// <summary>Moves in local space: along this transform's own axes.</summary>
		public void Translate(float x, float y, float z)
		{
			position += rotation * new Vector3(x, y, z);
		}
	}
}
