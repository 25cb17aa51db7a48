// Stand-in for the Unity engine: input, cursor, time and settings, as state that the example sets
// and reads.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace UnityEngine {
	public enum KeyCode { LeftShift, RightShift }
	public enum Space { World, Self }
	public enum CursorMode { Auto }

	public static class Input {
		public static Vector3 mousePosition;
		public static int touchCount;
		public static readonly HashSet<KeyCode> teclasPulsadas = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) => teclasPulsadas.Contains(key);

		// The engine's key names: KeyCode.LeftShift is "left shift".
		public static bool GetKey(string name) => teclasPulsadas.Any(k => Regex.Replace(k.ToString(), "(?<=[a-z])(?=[A-Z])", " ").ToLowerInvariant() == name);
	}//fin de Input

	public static class Cursor {
		/// <summary>
		/// The current cursor's texture; null is the system's.
		/// </summary>
		public static Texture2D actual { get; private set; }

		public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode){
			actual = texture;
		}
	}//fin de Cursor

	public static class Application {
		public static int targetFrameRate;
	}

	public static class QualitySettings {
		public static int vSyncCount;
	}
}
