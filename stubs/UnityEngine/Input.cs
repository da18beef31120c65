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

		public static int touchCount {
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index) {
			return touches[index];
		}

		public static bool GetKey(KeyCode key) {
			return keysHeld.Contains(key);
		}
	}
}
