// Stand-in for the Unity engine, not the engine: a small player loop with time, screen, input,
// immediate-mode GUI and level loading. A host (a test or the example) drives it through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		// One line a control that GUI drew in the last frame: kind, texture name or text, rect.
		public static readonly List<string> drawn = new List<string>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static Vector2? click;
		static Vector2? nextClick;
		static bool nextKey;
		static List<Touch> nextTouches = new List<Touch>();

		// Input for the next frame only; GUI coordinates, origin top left.
		public static void Click(float x, float y)
		{
			nextClick = new Vector2(x, y);
		}

		public static void PressKey()
		{
			nextKey = true;
		}

		// Screen coordinates, origin bottom left.
		public static void Touch(float x, float y)
		{
			nextTouches.Add(new Touch { position = new Vector2(x, y) });
		}

		public static void Frame()
		{
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			click = nextClick;
			Input.anyKeyDown = nextKey;
			Input.touches = nextTouches;
			nextClick = null;
			nextKey = false;
			nextTouches = new List<Touch>();
			drawn.Clear();

			Send("Start");
			Send("Update");
			foreach (var entry in routines.ToArray())
			{
				var waiting = entry.routine.Current as AsyncOperation;
				if (!routines.Contains(entry) || !Runs(entry.owner) || (waiting != null && !waiting.isDone))
					continue;
				if (!entry.routine.MoveNext())
					routines.Remove(entry);
			}
			Send("LateUpdate");
			Send("OnGUI");

			foreach (var load in loads.ToArray())
				load.Advance();
			click = null;
			Input.anyKeyDown = false;
			Input.touches = new List<Touch>();
		}

		// Start goes once to each behaviour not yet started; the rest only to started ones.
		static void Send(string message)
		{
			foreach (var gameObject in objects.ToArray())
				foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray())
				{
					if (!Runs(behaviour) || behaviour.started == (message == "Start"))
						continue;
					behaviour.started = true;
					GameObject.Invoke(behaviour, message, null);
				}
		}

		static bool Runs(Component component)
		{
			return component.gameObject.activeSelf && objects.Contains(component.gameObject);
		}

		internal static void Draw(string kind, string content, Rect position)
		{
			drawn.Add(string.Format("{0} {1} ({2}, {3}, {4}, {5})", kind, content, Math.Round(position.x),
				Math.Round(position.y), Math.Round(position.width), Math.Round(position.height)));
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
	}

	public struct Touch
	{
		public Vector2 position { get; internal set; }
	}

	public static class Input
	{
		internal static List<Touch> touches = new List<Touch>();

		public static bool anyKeyDown { get; internal set; }
		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}

	public enum ScaleMode
	{
		StretchToFill
	}

	public static class GUI
	{
		public static GUISkin skin { get; set; }

		// True when this frame's click falls inside; the click is used up.
		public static bool Button(Rect position, Texture image)
		{
			Engine.Draw("Button", image?.name, position);
			if (Engine.click == null || !position.Contains(Engine.click.Value))
				return false;
			Engine.click = null;
			return true;
		}

		public static void Label(Rect position, string text)
		{
			Engine.Draw("Label", text, position);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.Draw("Texture", image?.name, position);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			DrawTexture(position, image);
		}
	}

	public class AsyncOperation
	{
		// How much of a level one frame loads.
		const float step = 0.25f;
		readonly string levelName;

		internal AsyncOperation(string levelName)
		{
			this.levelName = levelName;
			Engine.loads.Add(this);
		}

		public bool isDone { get; private set; }
		public float progress { get; private set; }

		internal void Advance()
		{
			progress = Math.Min(1, progress + step);
			if (progress < 1)
				return;
			Engine.loads.Remove(this);
			isDone = true;
			Application.LoadLevel(levelName);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; } = "";

		public static void LoadLevel(int index)
		{
			Load(index, "");
		}

		public static void LoadLevel(string name)
		{
			Load(-1, name);
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			return new AsyncOperation(levelName);
		}

		// The scene's objects go with their coroutines; static fields and Time.timeScale stay.
		static void Load(int index, string name)
		{
			loadedLevel = index;
			loadedLevelName = name;
			Engine.objects.Clear();
			Engine.routines.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
