// Stand-in for the UnityEngine engine (a plain replacement, no renderer, no window): the object,
// component and behaviour model that the game's scripts use, driven by Engine.cs.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Carried out at the end of the frame, as the engine does.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
				Engine.QueueDestroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject owner = target is Component ? ((Component)target).gameObject : target as GameObject;
			if (owner != null)
				owner.keptOnLoad = true;
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keptOnLoad;
		bool selfActive = true;
		public string tag = "Untagged";
		readonly Transform ownTransform;

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new RectTransform();
			Attach(ownTransform);
			Engine.objects.Add(this);
		}

		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return selfActive; } }

		public bool activeInHierarchy
		{
			get { return !destroyed && selfActive && (ownTransform.parent == null || ownTransform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			bool wasActive = activeInHierarchy;
			selfActive = value;
			if (wasActive != activeInHierarchy)
				Engine.ActiveChanged(this, value);
		}

		/// <summary>Active objects only, by name.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject candidate in Engine.objects)
				if (candidate.name == name && candidate.activeInHierarchy)
					return candidate;
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			Attach(component);
			Engine.Added(component);
			return component;
		}

		void Attach(Component component)
		{
			component.owner = this;
			components.Add(component);
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public T GetComponent<T>() where T : Component
		{
			return owner.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				// Only the internal OnEnabled hook runs; Unity sends OnEnable and OnDisable to the
				// script.
				if (value)
					OnEnabled();
			}
		}

		internal virtual void OnEnabled() { }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.AddInvoke(this, methodName, time, -1);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.AddInvoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(call => call.owner == this && call.method == methodName);
		}

		public void StartCoroutine(string methodName)
		{
			Engine.StartRoutine(this, methodName, new object[0]);
		}

		public void StartCoroutine(string methodName, object value)
		{
			Engine.StartRoutine(this, methodName, new object[] { value });
		}

		/// <summary>Stops the coroutines that were started under this name.</summary>
		public void StopCoroutine(string methodName)
		{
			Engine.routines.RemoveAll(routine => routine.owner == this && routine.name == methodName);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				// The local position is kept, so the world position moves, while Unity's parent
				// setter keeps the world position.
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		/// <summary>World position: the local positions added up through the parents.</summary>
		public Vector3 position
		{
			// Parent scale and rotation are ignored, unlike Unity.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set
			{
				Vector3 origin = parentTransform == null ? new Vector3(0, 0, 0) : parentTransform.position;
				localPosition = new Vector3(value.x - origin.x, value.y - origin.y, value.z - origin.z);
			}
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void SetAsLastSibling()
		{
			SetSiblingIndex(int.MaxValue);
		}

		public void SetSiblingIndex(int index)
		{
			if (parentTransform == null)
				return;
			List<Transform> siblings = parentTransform.children;
			siblings.Remove(this);
			siblings.Insert(System.Math.Max(0, System.Math.Min(index, siblings.Count)), this);
		}
	}

	/// <summary>Every object's transform; anchoredPosition is the x and y of localPosition.</summary>
	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition
		{
			get { return new Vector2(localPosition.x, localPosition.y); }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}
	}
}
