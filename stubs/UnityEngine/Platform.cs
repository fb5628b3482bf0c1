// A plain stand-in for the Unity engine, which no registry serves: input, time, screen and platform.
// The start sets what is held each frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		S,
		W
	}

	public enum RuntimePlatform
	{
		WindowsEditor,
		WindowsPlayer,
		Android
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static readonly List<Touch> touches = new List<Touch>();
		public static bool mouseButtonDown;
		public static Vector3 mousePosition;
		private static HashSet<KeyCode> keysBefore = new HashSet<KeyCode>();

		public static int touchCount
		{
			get { return touches.Count; }
		}

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}

		/// <summary>
		/// True only on the first frame that key is held.
		/// </summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key) && !keysBefore.Contains(key);
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		/// <summary>
		/// True on the frame that the left button is pressed in.
		/// </summary>
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseButtonDown;
		}

		internal static void EndFrame()
		{
			keysBefore = new HashSet<KeyCode>(keys);
		}
	}

	public static class Time
	{
		public const float deltaTime = 1f / 60f;
	}

	public static class Screen
	{
		public const int width = 800;
		public const int height = 600;
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static string persistentDataPath = ".";

		/// <summary>
		/// The scene is replaced at the end of this frame; there is only scene 0.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Scene.loading = true;
		}
	}

	public static class Debug
	{
		/// <summary>
		/// Draws nothing: the renderer is not rebuilt.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end)
		{
		}
	}
}
