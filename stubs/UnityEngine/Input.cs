// Stand-in for Unity's engine (not Unity): input that the player sets for each frame, with only
// the members that the game's scripts and the player call.
using System.Collections.Generic;

namespace UnityEngine {
	public enum TouchPhase {Began, Moved, Ended};

	public enum KeyCode {Mouse0 = 323, Mouse1 = 324};

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> keysHeldBefore = new HashSet<KeyCode>();

		public static int touchCount {
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index) {
			return touches[index];
		}

		public static bool GetKey(KeyCode key) {
			return keysHeld.Contains(key);
		}

		/// <summary>
		/// True in the frame the key became held.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) {
			return keysHeld.Contains(key) && !keysHeldBefore.Contains(key);
		}

		/// <summary>
		/// True in the frame the key stopped being held.
		/// </summary>
		public static bool GetKeyUp(KeyCode key) {
			return !keysHeld.Contains(key) && keysHeldBefore.Contains(key);
		}

		/// <summary>
		/// The engine calls this after each frame's scripts.
		/// </summary>
		internal static void EndFrame() {
			keysHeldBefore.Clear();
			keysHeldBefore.UnionWith(keysHeld);
		}
	}
}
