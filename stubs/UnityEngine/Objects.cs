// Stands in for the Unity engine's objects: Object, GameObject, Component, MonoBehaviour and the Transform tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public override string ToString() { return name; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			if (copy is GameObject) {
				((GameObject)copy).transform.position = position;
				((GameObject)copy).transform.rotation = rotation;
			}
			return copy;
		}

		public static Object Instantiate(Object original)
		{
			if (original is GameObject) {
				GameObject copy = ((GameObject)original).Clone(null, new Dictionary<object, object>());
				copy.name = original.name + "(Clone)";
				Engine.Awake(copy);
				return copy;
			}
			if (original is Component) {
				return ((GameObject)Instantiate(((Component)original).gameObject)).GetComponent(original.GetType());
			}
			return (Object)original.MemberwiseClone();
		}

		public static void Destroy(Object o) { Destroy(o, 0); }

		public static void Destroy(Object o, float t)
		{
			if (o != null) Engine.destroys.Add(new KeyValuePair<Object, float>(o, Time.time + t));
		}

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject g = o is Component ? ((Component)o).gameObject : o as GameObject;
			// The root of any object is marked, whereas Unity applies this only to root objects
			// and warns about a child instead of keeping it.
			if (g != null) g.transform.root.gameObject.keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool keep;
		Transform own;

		public GameObject(string name) : this(name, true) {}

		internal GameObject(string name, bool inWorld)
		{
			this.name = name;
			own = new Transform();
			own.owner = this;
			components.Add(own);
			if (inWorld) Engine.roots.Add(own);
		}

		public Transform transform { get { return own; } }

		// Reached late-bound by the scripts (match3.cellCreate plays "cell_born" on a new cell).
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.owner = this;
			components.Add(c);
			if (!Engine.building && Engine.InWorld(own)) Engine.Awake(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) {
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			}
			// Engine parts come with every object; the project's scripts only where they were put.
			if (type.Assembly == typeof(Object).Assembly && type.Namespace == "UnityEngine" && !typeof(MonoBehaviour).IsAssignableFrom(type)) {
				// Unity returns null for a component the object lacks; here a missing engine
				// component is added and returned.
				return AddComponent(type);
			}
			return null;
		}

		internal GameObject Clone(Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(name, parent == null);
			map[this] = copy;
			map[own] = copy.own;
			copy.own.CopyFrom(own);
			foreach (Component c in components) {
				if (c is Transform || c.destroyed) continue;
				Component k = c.Copy();
				k.owner = copy;
				copy.components.Add(k);
				map[c] = k;
			}
			foreach (Transform child in own.children) {
				GameObject g = child.gameObject.Clone(copy.own, map);
				g.own.SetParent(copy.own);
			}
			if (parent == null) {
				// References inside the copied tree point at the copies.
				foreach (object o in map.Values) {
					// Only MonoBehaviour fields are remapped, but every one of them, private and
					// unserialized included, whereas Unity remaps the references held in
					// serialized fields.
					if (!(o is MonoBehaviour)) continue;
					for (Type t = o.GetType(); t != typeof(MonoBehaviour); t = t.BaseType) {
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
							object v = f.GetValue(o);
							if (v != null && map.ContainsKey(v)) f.SetValue(o, map[v]);
						}
					}
				}
			}
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public override string name { get { return owner.name; } set { owner.name = value; } }
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }

		public Component GetComponent(string type) { return owner.GetComponent(Type.GetType("UnityEngine." + type) ?? Type.GetType(type)); }

		public T GetComponent<T>() where T : Component { return (T)owner.GetComponent(typeof(T)); }

		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component {}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is dropped, so adding a script never adds the component it names, unlike Unity,
		/// which adds it automatically.
		/// </summary>
		public RequireComponent(Type type) {}
	}

	public class Transform : Component
	{
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Vector3 localSize = new Vector3(1, 1, 1);
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		internal void CopyFrom(Transform t)
		{
			localPos = t.localPos;
			localRot = t.localRot;
			localSize = t.localSize;
		}

		internal void SetParent(Transform p)
		{
			if (parentTransform != null) parentTransform.children.Remove(this); else Engine.roots.Remove(this);
			parentTransform = p;
			if (p != null) p.children.Add(this); else Engine.roots.Add(this);
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				SetParent(value);
				position = p;
				rotation = r;
			}
		}

		internal Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public int childCount { get { return children.Count; } }

		internal Vector3 TransformPoint(Vector3 p)
		{
			Vector3 inParent = localPos + localRot * Vector3.Scale(localSize, p);
			return parentTransform == null ? inParent : parentTransform.TransformPoint(inParent);
		}

		internal Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 inParent = parentTransform == null ? p : parentTransform.InverseTransformPoint(p);
			return Vector3.Unscale(localRot.inverse * (inParent - localPos), localSize);
		}

		public Vector3 position {
			get { return parentTransform == null ? localPos : parentTransform.TransformPoint(localPos); }
			set { localPos = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }

		public Quaternion rotation {
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : parentTransform.rotation.inverse * value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 localEulerAngles {
			get { return localRot.eulerAngles; }
			set { localRot = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 localScale { get { return localSize; } set { localSize = value; } }

		// A name the scene does not hold is made on the spot: the scene holds what the code looks up.
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/')) {
				Transform next = null;
				foreach (Transform c in t.children) {
					if (c.name == part && !c.destroyed) { next = c; break; }
				}
				// Unity's Find returns null for a missing path; here the missing child is created
				// under t without entering the roots list.
				if (next == null) {
					next = new GameObject(part, false).transform;
					next.SetParent(t);
				}
				t = next;
			}
			return t;
		}

		public void Rotate(Vector3 angles, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(angles.x, angles.y, angles.z);
			if (relativeTo == Space.Self) localRot = localRot * q; else rotation = q * rotation;
		}

		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }

		public void Rotate(float x, float y, float z, Space relativeTo) { Rotate(new Vector3(x, y, z), relativeTo); }
	}
}
