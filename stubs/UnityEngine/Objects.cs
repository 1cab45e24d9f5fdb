// Stand-in for the Unity engine (not Unity's code): the object model that the game's scripts use,
// GameObjects with their components and transforms, and the messages that Unity sends them by name.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		internal int id = ++lastId;
		internal bool destroyed;
		string m_Name = "";

		public virtual string name { get { return m_Name; } set { m_Name = value; } }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>
		/// Prints the short type name, as in "Cube (GameObject)"; Unity prints the full one, "Cube
		/// (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		// Clones the GameObject of the original with its children and components, named + "(Clone)".
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			if (original == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = Engine.CloneTree(source, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Refresh(copy);
			return (T)map[original];
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		// Destroyed at the end of the frame, or once the given game time has passed.
		public static void Destroy(Object obj, float t)
		{
			if (!(obj is null))
				Engine.destroyQueue.Add((obj, Time.time + t));
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.keepOnLoad = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.scene.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType(c))
							return c;
			return null;
		}

		internal Object CloneObject()
		{
			var copy = (Object)MemberwiseClone();
			copy.id = ++lastId;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true, keepOnLoad, isAsset;
		/// <summary>
		/// Any string is accepted as a tag here, and CompareTag and FindWithTag only compare
		/// strings; Unity throws when a tag that is not defined in the project is set or searched
		/// for, and logs an error when one is passed to CompareTag.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, false) { }

		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset;
			transform = new Transform();
			Attach(transform);
			if (!asset)
				Engine.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy
		{
			get { return activeSelfValue && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue == value)
				return;
			activeSelfValue = value;
			Engine.Refresh(this);
		}

		public bool CompareTag(string value) { return tag == value; }

		void Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		// Honours [RequireComponent]; Awake and OnEnable run at once on an active object in the scene.
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.m_Type) is null)
					AddComponent(need.m_Type);
			var c = (Component)Activator.CreateInstance(type);
			Attach(c);
			if (c is Behaviour b)
				Engine.Refresh(b);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				if (c.GetType().Name == type)
					return c;
			return null;
		}

		// Itself first, then its children; active objects only.
		public T GetComponentInChildren<T>()
		{
			if (activeInHierarchy && GetComponent(typeof(T)) is Component own)
				return (T)(object)own;
			foreach (Transform child in transform.children)
			{
				T found = child.gameObject.GetComponentInChildren<T>();
				if (found != null)
					return found;
			}
			return default(T);
		}

		// Calls the named method on every behaviour of an active object, as UFPS bullets send "Damage".
		public void SendMessage(string methodName, object value)
		{
			if (activeInHierarchy)
				foreach (Component c in components.ToArray())
					if (c is Behaviour b)
						Engine.Call(b, methodName, value);
		}

		/// <summary>
		/// The name is matched whole; Unity reads a name containing '/' as a path down the
		/// hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.scene.Find(go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.scene.Find(go => go.tag == tag && go.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }

		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public Component GetComponent(string type) { return owner.GetComponent(type); }
		public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
		public bool CompareTag(string value) { return owner.tag == value; }
	}

	public class Behaviour : Component
	{
		bool m_Enabled = true;
		internal bool awoken, live, started;

		// Turning a live behaviour on or off sends OnEnable or OnDisable.
		public bool enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; Engine.Refresh(this); }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add((this, methodName, Time.time + time));
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(due => ReferenceEquals(due.target, this) && due.method == methodName);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Engine.Call(this, methodName));
		}

		// Runs to the first yield at once; then yield null waits a frame, WaitForSeconds game time.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine { owner = this, routine = routine };
			if (co.Advance())
				Engine.coroutines.Add(co);
			return co;
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;

		internal bool Advance()
		{
			if (!routine.MoveNext())
				return false;
			// Only WaitForSeconds sets a later time here, and Ready also holds back for an
			// AsyncOperation; any other value, a yielded Coroutine included, sets no wait, while
			// Unity holds the caller until a yielded Coroutine has finished.
			if (routine.Current is WaitForSeconds wait)
				resumeAt = Time.time + wait.seconds;
			return true;
		}

		internal bool Ready
		{
			get
			{
				var op = routine.Current as AsyncOperation;
				return Time.time >= resumeAt && (op == null || op.isDone);
			}
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		Transform m_Parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent { get { return m_Parent; } }
		public Transform root { get { return m_Parent is null ? this : m_Parent.root; } }

		// For the host: places this object under a parent, keeping its local position and rotation.
		public void SetParent(Transform newParent)
		{
			// Unity's one-argument SetParent keeps the world position and rotation instead, and
			// recomputes the local ones.
			m_Parent?.children.Remove(this);
			m_Parent = newParent;
			newParent?.children.Add(this);
			if (newParent != null && newParent.gameObject.isAsset)
				Engine.MakeAsset(gameObject);
			Engine.Refresh(gameObject);
		}

		// Reading where a destroyed object stands throws, as in Unity.
		public Vector3 position
		{
			get
			{
				if (destroyed)
					throw new MissingReferenceException("The object of type 'Transform' has been destroyed but you are still trying to access it.");
				// Parent scale is left out, so a parent's localScale never moves a child; Unity
				// scales the local offset by the parent's scale.
				return m_Parent is null ? localPosition : m_Parent.position + m_Parent.rotation * localPosition;
			}
			set { localPosition = m_Parent is null ? value : Quaternion.Inverse(m_Parent.rotation) * (value - m_Parent.position); }
		}

		public Quaternion rotation
		{
			// Unlike position, this can still be read after the Transform is destroyed; in Unity
			// any access to a destroyed Transform throws.
			get { return m_Parent is null ? localRotation : m_Parent.rotation * localRotation; }
			set { localRotation = m_Parent is null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void LookAt(Transform target)
		{
			Vector3 direction = target.position - position;
			if (direction.magnitude > 0f)
				rotation = Quaternion.LookRotation(direction);
		}

		public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles); }

		internal bool IsUnder(Transform other) { return ReferenceEquals(this, other) || (!(m_Parent is null) && m_Parent.IsUnder(other)); }

		internal void Detach()
		{
			m_Parent?.children.Remove(this);
			m_Parent = null;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal Type m_Type;
		public RequireComponent(Type requiredComponent) { m_Type = requiredComponent; }
	}

	public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

	public class MissingReferenceException : Exception { public MissingReferenceException(string message) : base(message) { } }
}
