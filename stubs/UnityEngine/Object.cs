// Stand-in for the Unity engine, which is not on these machines: objects, their components and
// the transform hierarchy, as far as the game's scripts and the host use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		// Copies the object with its children and components. A field that points into the copied
		// tree points at the copy; one that points elsewhere, such as another prefab, is kept.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copies = new Dictionary<Object, Object>();
			var copy = ((GameObject)original).Copy(null, copies);
			foreach (var script in copies.Values.OfType<MonoBehaviour>())
			{
				for (var type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
				{
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (field.GetValue(script) is Object value && copies.TryGetValue(value, out var inCopy))
						{
							field.SetValue(script, inCopy);
						}
					}
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object target)
		{
			PlayerLoop.destroys.Add(target);
		}

		public static T[] FindObjectsOfType<T>()
		{
			return SceneManager.Live().SelectMany(o => o.components.OfType<T>()).ToArray();
		}

		internal Object Clone()
		{
			return (Object)MemberwiseClone();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		// Set by the host on a prefab's root: the tree is kept out of the scene, with no messages
		// and no physics, until it is instantiated.
		public bool isPrefab;

		internal readonly List<Component> components = new List<Component>();

		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			SceneManager.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		internal bool live => !destroyed && activeInHierarchy && !Root().isPrefab;

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			Attach(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			return SceneManager.Live().FirstOrDefault(o => o.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return SceneManager.Live().FirstOrDefault(o => o.tag == tag);
		}

		private void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}

		private GameObject Root()
		{
			return transform.parent == null ? this : transform.parent.gameObject.Root();
		}

		internal GameObject Copy(Transform parent, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject(name) { tag = tag, active = active };
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.parent = parent;
			copies[this] = copy;
			copies[transform] = copy.transform;
			foreach (var component in components.Skip(1))
			{
				var clone = (Component)component.Clone();
				if (clone is MonoBehaviour script)
				{
					script.stage = 0;
				}
				copy.Attach(clone);
				copies[component] = clone;
			}
			foreach (var child in transform.children.ToList())
			{
				child.gameObject.Copy(copy.transform, copies);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	// Positions are world positions; moving a transform moves its children with it.
	public class Transform : Component
	{
		public Quaternion rotation = Quaternion.identity;

		internal readonly List<Transform> children = new List<Transform>();

		private Vector3 place;

		private Transform up;

		public Vector3 position
		{
			get => place;
			set
			{
				var move = value - place;
				place = value;
				foreach (var child in children)
				{
					child.position += move;
				}
			}
		}

		public Transform parent
		{
			get => up;
			set
			{
				up?.children.Remove(this);
				up = value;
				value?.children.Add(this);
			}
		}

		public Vector3 forward => rotation * Vector3.forward;

		// In local space: along the transform's own axes.
		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}

		public void Translate(Vector3 translation)
		{
			position += rotation * translation;
		}

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position);
		}
	}

	public class MonoBehaviour : Component
	{
		// 0 before Awake, 1 before Start, 2 once started.
		internal int stage;

		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.Start(this, routine);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
