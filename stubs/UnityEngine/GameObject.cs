// A plain stand-in for the Unity engine, which no registry serves: scene objects, components, messages,
// 2D point overlap and the frame that Unity runs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum Space
	{
		World
	}

	public class GameObject
	{
		public string name;
		public string tag;
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		public GameObject(string name)
		{
			this.name = name;
		}

		public bool activeSelf { get; private set; } = true;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach(Component component in components)
			{
				if(component is T)
				{
					return (T)component;
				}
			}
			return null;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Calls the method of that name, private too, on each behaviour of this object that has one.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach(Component component in components)
			{
				(component as MonoBehaviour)?.Call(methodName, value);
			}
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Scene.objects.FindAll(o => o.activeSelf && o.tag == tag).ToArray();
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// Puts a copy of original, with its tag and its components' field values, into the scene.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach(Component component in original.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			Scene.objects.Add(copy);
			return copy;
		}

		/// <summary>
		/// The object leaves the scene at the end of this frame.
		/// </summary>
		public static void Destroy(GameObject obj)
		{
			obj.destroyed = true;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		internal void Call(string methodName, params object[] args)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
				null, Array.ConvertAll(args, a => a.GetType()), null);
			method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;

		/// <summary>
		/// z is the angle of rotation about z, in degrees from 0 up to 360.
		/// </summary>
		public Vector3 eulerAngles
		{
			get
			{
				float z = 2 * (float)Math.Atan2(rotation.z, rotation.w) * 180 / Mathf.PI;
				return new Vector3(0, 0, (z % 360 + 360) % 360);
			}
		}

		public void Translate(Vector3 translation, Space relativeTo)
		{
			position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
		}
	}

	public class Collider2D : Component
	{
	}

	/// <summary>
	/// A box of size centred on its object's position.
	/// </summary>
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class Collision2D
	{
	}

	public class GUIText : Component
	{
	}

	public static class Physics2D
	{
		/// <summary>
		/// The first box collider of an active scene object that holds point, or null.
		/// </summary>
		public static Collider2D OverlapPoint(Vector2 point)
		{
			foreach(GameObject o in Scene.objects)
			{
				BoxCollider2D box = o.GetComponent<BoxCollider2D>();
				if(o.activeSelf && box != null && Math.Abs(point.x - o.transform.position.x) <= box.size.x / 2
					&& Math.Abs(point.y - o.transform.position.y) <= box.size.y / 2)
				{
					return box;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// The one scene that Unity would hold. The start hands in how scene 0 is built; Frame runs one frame.
	/// </summary>
	public static class Scene
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static int frame;
		internal static bool loading;
		private static Action build;

		public static void Load(Action buildScene)
		{
			build = buildScene;
			objects.Clear();
			build();
		}

		/// <summary>
		/// Start of each behaviour not yet started, then Update of each started one whose object is
		/// active; then destroyed objects leave, and a scene asked for by LoadLevel replaces this one.
		/// </summary>
		public static void Frame()
		{
			frame++;
			foreach(string step in new[] {"Start", "Update"})
			{
				foreach(GameObject o in objects.ToArray())
				{
					foreach(Component component in o.components.ToArray())
					{
						MonoBehaviour behaviour = component as MonoBehaviour;
						if(behaviour != null && o.activeSelf && behaviour.started == (step == "Update"))
						{
							behaviour.started = true;
							behaviour.Call(step);
						}
					}
				}
			}
			objects.RemoveAll(o => o.destroyed);
			Input.EndFrame();
			if(loading)
			{
				loading = false;
				Load(build);
			}
		}
	}
}
