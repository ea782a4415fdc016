// Stand-in for Unity's objects: UnityEngine.Object, GameObject, Component, Behaviour, MonoBehaviour
// and Transform, with Unity's null rules for destroyed objects. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object compares equal to null and converts to false, as in Unity.
		public static bool operator == (Object a, Object b)
		{
			return a ? ReferenceEquals (a, b) : !b;
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool (Object obj)
		{
			return (object) obj != null && !obj.destroyed;
		}

		public override bool Equals (object other)
		{
			return base.Equals (other);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		// Removed at the end of the current frame; null or an object already gone is ignored.
		public static void Destroy (Object obj)
		{
			if (obj) {
				Player.destroys.Add (obj);
			}
		}

		public static GameObject Instantiate (GameObject original)
		{
			// Unity copies any GameObject. Here only a prefab from Resources.Load has a builder,
			// so a scene object can't be copied.
			return Player.Instantiate (original);
		}

		/// <summary>
		/// A component cast here throws in this stub, unlike Unity, which keeps the component's
		/// object.
		/// </summary>
		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject) target).kept = true;
		}

		// Components of the type on active objects, in creation order.
		public static Object[] FindObjectsOfType (Type type)
		{
			List<Object> found = new List<Object> ();
			foreach (GameObject obj in Player.objects) {
				if (obj.activeInHierarchy) {
					found.AddRange (obj.components.FindAll (type.IsInstanceOfType));
				}
			}
			return found.ToArray ();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal Action<GameObject> builder;
		internal bool kept;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Player.objects.Add (this);
		}

		// A prefab: not in the scene, built anew by each Instantiate.
		internal GameObject (string name, Action<GameObject> builder)
		{
			this.name = name;
			this.builder = builder;
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T> () where T : Component
		{
			return (T) AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			Component component = (Component) Activator.CreateInstance (type);
			component.name = name;
			component.gameObject = this;
			components.Add (component);
			Player.Added (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T) GetComponent (typeof (T));
		}

		public Component GetComponent (Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}

		public void SetActive (bool value)
		{
			active = value;
			Player.Wake ();
		}

		public static GameObject Find (string name)
		{
			return Player.objects.Find (obj => obj.name == name && obj.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Player.objects.FindAll (obj => obj.tag == tag && obj.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			Player.invokes.Add (new Player.Call { target = this, method = methodName, time = Player.time + time });
		}

		public void CancelInvoke ()
		{
			Player.invokes.RemoveAll (call => ReferenceEquals (call.target, this));
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;
		internal List<Transform> children = new List<Transform> ();

		public Transform parent { get; private set; }

		/// <summary>
		/// Local position, rotation and scale are left as they are, unlike Unity's SetParent, which
		/// keeps the world position by default.
		/// </summary>
		public void SetParent (Transform newParent)
		{
			if (parent != null) {
				parent.children.Remove (this);
			}
			parent = newParent;
			if (newParent != null) {
				newParent.children.Add (this);
			}
			Player.Wake ();
		}

		// A path of child names such as "AboutBG/itemname"; inactive children are found too.
		public Transform Find (string path)
		{
			Transform found = this;
			foreach (string part in path.Split ('/')) {
				found = found.children.Find (child => child.gameObject.name == part);
				if (found == null) {
					return null;
				}
			}
			return found;
		}

		public void SetAsLastSibling ()
		{
			if (parent != null) {
				parent.children.Remove (this);
				parent.children.Add (this);
			}
		}
	}
}
