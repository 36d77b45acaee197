// Stand-in for the Unity engine (objects, components, transforms): what the game's scripts call, run by Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Only this conversion treats a destroyed object as missing. The stub does not overload
		/// ==, so a destroyed object still compares unequal to null. In Unity, a destroyed object
		/// compares equal to null.
		/// </summary>
		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		public static void Destroy(Object obj)
		{
			Engine.destroyQueue.Add(obj);
		}

		public static void Destroy(Object obj, float t)
		{
			Engine.delayedDestroys.Add((obj, Time.time + t));
		}

		/// <summary>
		/// Clones the object tree of a GameObject or Component with its components and materials,
		/// places the clone and returns its Transform.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
			GameObject clone = source.Clone(null);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			// Returns the clone's Transform even when the original is a GameObject. Unity instead
			// returns a clone of the same type as the original.
			return clone.transform;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		/// <summary>Unity 3: the object's own flag; its children keep theirs.</summary>
		public bool active = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(string type)
		{
			return components.FirstOrDefault(c => c.GetType().Name == type);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public static GameObject Find(string name)
		{
			// A name containing '/' is compared whole here, while Unity reads it as a path through
			// the hierarchy.
			return Engine.objects.FirstOrDefault(o => o.active && o.name == name);
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject clone = new GameObject(parent == null ? name + "(Clone)" : name);
			clone.tag = tag;
			clone.active = active;
			clone.components.Clear();
			foreach (Component c in components)
			{
				Component copy = c.Copy();
				copy.gameObject = clone;
				clone.components.Add(copy);
				if (copy is Transform)
				{
					clone.transform = (Transform)copy;
					clone.transform.children = new List<Transform>();
					clone.transform.parent = parent;
				}
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Clone(clone.transform);
			}
			return clone;
		}

		internal void MarkDestroyed()
		{
			if (destroyed)
			{
				return;
			}
			destroyed = true;
			Engine.objects.Remove(this);
			foreach (Component c in components)
			{
				c.destroyed = true;
			}
			foreach (Transform child in transform.children.ToList())
			{
				child.gameObject.MarkDestroyed();
			}
			transform.parent = null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		/// <summary>Unity 3: the active flag of the component's object.</summary>
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.camera; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}

		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}
	}

	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position);
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToList().GetEnumerator();
		}

		internal override Component Copy()
		{
			Transform copy = (Transform)base.Copy();
			copy.parentTransform = null;
			return copy;
		}
	}
}
