// A plain stand-in for the game engine: scene objects, their components and transforms.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject
	{
		private readonly List<Component> components = new List<Component>();

		public string name;

		public Transform transform { get; }

		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>A script's Awake runs here, as the engine runs it.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
			{
				Host.Add(behaviour);
			}
			return component;
		}

		internal IEnumerable<T> GetComponents<T>() => components.OfType<T>();

		/// <summary>The first active object of that name.</summary>
		public static GameObject Find(string name) => Host.objects.Find(o => o.name == name && o.activeSelf);
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		/// <summary>This object's and all its descendants', depth first.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>(gameObject.GetComponents<T>());
			foreach (Transform child in transform.children)
			{
				found.AddRange(child.GetComponentsInChildren<T>());
			}
			return found.ToArray();
		}
	}

	public class MonoBehaviour : Component
	{
		/// <summary>Runs the routine up to its first yield now; the frame loop steps it on.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(routine);
	}

	/// <summary>
	/// Keeps a parent: the world pose is the parent's composed with the local one (scale is left out).
	/// </summary>
	public class Transform : Component
	{
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }

		public Quaternion localRotation { get; set; } = Quaternion.identity;

		/// <summary>Setting it keeps the world pose, as the engine does.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		/// <summary>A direct child by name, or null.</summary>
		public Transform Find(string name) => children.Find(c => c.gameObject.name == name);

		public void Translate(Vector3 translation, Space relativeTo)
		{
			position += relativeTo == Space.World ? translation : rotation * translation;
		}

		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			Turn(Quaternion.AngleAxis(angle, axis), relativeTo);
		}

		/// <summary>Euler angles in degrees.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			Turn(Quaternion.Euler(xAngle, yAngle, zAngle), relativeTo);
		}

		private void Turn(Quaternion turn, Space relativeTo)
		{
			if (relativeTo == Space.World)
			{
				rotation = turn * rotation;
			}
			else
			{
				localRotation = localRotation * turn;
			}
		}
	}

	public class RectTransform : Transform
	{
	}

	public class Rigidbody : Component
	{
	}

	public class Collider : Component
	{
	}

	public class Renderer : Component
	{
	}

	public class LineRenderer : Renderer
	{
	}

	public class Camera : Component
	{
	}

	public class AudioSource : Component
	{
	}

	public class ParticleSystem : Component
	{
	}

	public class CanvasGroup : Component
	{
	}

	public class AudioClip
	{
	}

	public class Texture
	{
	}

	public class Sprite
	{
	}

	public struct LayerMask
	{
	}

	public struct Touch
	{
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}
}
