// Stand-in for the Unity engine, not Unity itself: the scene's objects, components and transforms,
// with only the members that the game's scripts call. Engine.cs is the host's part.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string m_name;
		public virtual string name { get { return m_name; } set { m_name = value; } }

		public static Object Instantiate(Object original)
		{
			return Copy(original, null, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Copy(original, position, rotation);
		}

		/// <summary>
		/// Takes the object (a GameObject with its children, or one component) out at the end of
		/// the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
				Engine.s_destroyed.Add(obj);
		}

		/// <summary>
		/// Scenes are only ever loaded additively here, so every object survives them already.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.s_objects)
				if (go.activeInHierarchy)
					found.AddRange(go.m_components.FindAll(type.IsInstanceOfType));
			return found.ToArray();
		}

		/// <summary>
		/// Copies the GameObject of original with its children and components, active, into the
		/// scene, points references inside the copied tree at the copies and wakes the copy.
		/// </summary>
		static Object Copy(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, map);
			foreach (Object o in map.Values)
				Remap(o, map);
			copy.name = source.name + "(Clone)";
			copy.SetActive(true);
			copy.transform.m_parent = null;
			if (position.HasValue)
			{
				copy.transform.position = position.Value;
				copy.transform.rotation = rotation.Value;
			}
			Engine.Wake(map.Values);
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = (GameObject)source.MemberwiseClone();
			copy.m_components = new List<Component>();
			Engine.s_objects.Add(copy);
			map[source] = copy;
			foreach (Component c in source.m_components)
			{
				Component cc = (Component)c.MemberwiseClone();
				cc.m_gameObject = copy;
				if (cc is Behaviour b)
					b.m_awoken = b.m_started = false;
				copy.m_components.Add(cc);
				map[c] = cc;
			}
			copy.transform.m_children = new List<Transform>();
			foreach (Transform child in source.transform.m_children)
				copy.transform.m_children.Add(CopyTree(child.gameObject, map).transform);
			return copy;
		}

		static void Remap(Object o, Dictionary<Object, Object> map)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(o);
					if (value is Object v && map.ContainsKey(v))
						f.SetValue(o, map[v]);
					else if (value is Object[] array && Array.Exists(array, e => e != null && map.ContainsKey(e)))
					{
						Object[] copied = (Object[])array.Clone();
						for (int i = 0; i < copied.Length; i++)
							if (copied[i] != null && map.ContainsKey(copied[i]))
								copied[i] = map[copied[i]];
						f.SetValue(o, copied);
					}
				}
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> m_components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			AddComponent(typeof(Transform));
			Engine.s_objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Transform transform { get { return (Transform)m_components[0]; } }
		public GameObject gameObject { get { return this; } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		/// <summary>
		/// Only sets the flag; Unity also sends OnEnable or OnDisable to the object's scripts.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>()
		{
			return (T)(object)m_components.Find(c => c is T);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!m_components.Exists(r.m_Type0.IsInstanceOfType))
					AddComponent(r.m_Type0);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_gameObject = this;
			m_components.Add(c);
			return c;
		}

		public static GameObject Find(string name)
		{
			return Engine.s_objects.Find(g => g.name == name && g.activeInHierarchy);
		}

		/// <summary>
		/// Any tag string is looked up here; Unity throws for a tag that is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.s_objects.Find(g => g.tag == tag && g.activeInHierarchy);
		}

		/// <summary>
		/// Undefined tags give no error here either, unlike Unity.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.s_objects.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject m_gameObject;
		public GameObject gameObject { get { return m_gameObject; } }
		public Transform transform { get { return m_gameObject.transform; } }
		public override string name { get { return m_gameObject.name; } set { m_gameObject.name = value; } }
		public string tag { get { return m_gameObject.tag; } set { m_gameObject.tag = value; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T GetComponent<T>()
		{
			return m_gameObject.GetComponent<T>();
		}

		/// <summary>The components of type T on this object and all under it.</summary>
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			if (includeInactive || m_gameObject.activeInHierarchy)
				foreach (Component c in m_gameObject.m_components)
					if (c is T t)
						found.Add(t);
			foreach (Transform child in transform.m_children)
				found.AddRange(child.GetComponentsInChildren<T>(includeInactive));
			return found.ToArray();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool m_awoken, m_started;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	/// <summary>
	/// Position and parent; the rotation is kept as Euler angles, and Translate moves along the
	/// world axes. A foreach over a Transform goes through its children.
	/// </summary>
	public class Transform : Component, System.Collections.IEnumerable
	{
		internal Transform m_parent;
		internal List<Transform> m_children = new List<Transform>();
		Vector3 m_localPosition;
		/// <summary>
		/// Not combined with the parent's rotation, while Unity's rotation is in world space.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;

		/// <summary>
		/// The parent's rotation and scale play no part here, unlike Unity.
		/// </summary>
		public Vector3 position
		{
			get { return m_parent == null ? m_localPosition : m_parent.position + m_localPosition; }
			set { m_localPosition = m_parent == null ? value : value - m_parent.position; }
		}

		public Transform parent
		{
			get { return m_parent; }
			set
			{
				Vector3 kept = position;
				if (m_parent != null)
					m_parent.m_children.Remove(this);
				m_parent = value;
				if (value != null)
					value.m_children.Add(this);
				position = kept;
			}
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation.eulerAngles += new Vector3(xAngle, yAngle, zAngle);
		}

		public void Translate(float x, float y, float z)
		{
			position += new Vector3(x, y, z);
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return m_children.GetEnumerator();
		}
	}
}
