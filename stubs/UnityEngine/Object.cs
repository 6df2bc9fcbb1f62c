// Stand-in for the Unity engine, not the engine: objects, components and the attributes the
// scripts use. There is no renderer and no physics; a host builds objects in code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class ExecuteInEditMode : Attribute
	{
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class Object
	{
		public string name { get; set; }

		// Unity's "if (!target)": true for an object that is there.
		public static implicit operator bool(Object exists)
		{
			return !ReferenceEquals(exists, null);
		}
	}

	public class Texture : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset { get; set; }
		public Vector2 mainTextureScale { get; set; } = new Vector2(1, 1);
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs the named iterator method to its first yield now; the player loop resumes it.
		public void StartCoroutine(string methodName)
		{
			var routine = (IEnumerator)GameObject.Invoke(this, methodName, null);
			if (routine.MoveNext())
				Engine.routines.Add((this, routine));
		}
	}

	public class Transform : Component
	{
		Vector3 angles;

		public Vector3 position { get; set; }

		// Kept in 0..360, as Unity reads them back from its rotation.
		public Vector3 eulerAngles
		{
			get { return angles; }
			set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		// Turns to face the target: yaw round y, then pitch, positive looking down.
		public void LookAt(Transform target)
		{
			var d = target.position - position;
			var yaw = Math.Atan2(d.x, d.z);
			var pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z));
			eulerAngles = new Vector3((float)(pitch * 180 / Math.PI), (float)(yaw * 180 / Math.PI), 0);
		}

		static float Wrap(float angle)
		{
			return (angle % 360 + 360) % 360;
		}
	}

	public class Collider : Component
	{
	}

	public class Renderer : Component
	{
		public Material material { get; set; } = new Material();
	}

	public class GUITexture : Behaviour
	{
		// Screen pixels, origin bottom left, as touches are.
		public Rect pixelInset { get; set; }

		public bool HitTest(Vector2 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		// Joins the scene that is loaded now, active, with its transform.
		public GameObject(string name)
		{
			this.name = name;
			tag = "Untagged";
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public string tag { get; set; }
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public Renderer renderer
		{
			get { return (Renderer)components.Find(component => component is Renderer); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		// The stand-in has no hierarchy of objects, so this reaches the object alone.
		public void SetActiveRecursively(bool state)
		{
			SetActive(state);
		}

		// Calls the method, private or public, on each component that has it.
		public void SendMessage(string methodName, object value)
		{
			foreach (var component in components.ToArray())
				Invoke(component, methodName, value);
		}

		internal static object Invoke(Component component, string methodName, object value)
		{
			var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return null;
			var arguments = method.GetParameters().Length == 0 ? null : new[] { value };
			return method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, arguments, null);
		}
	}
}
