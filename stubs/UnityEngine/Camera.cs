// Stand-in for Unity's engine (not Unity): an orthographic camera, the screen, and raycasts
// against box colliders, with only the members that the game's scripts and the player call.
namespace UnityEngine {
	public static class Screen {
		public static int width;
		public static int height;
	}

	/// <summary>
	/// Orthographic only, looking along +z. Screen pixels start bottom-left.
	/// </summary>
	public class Camera : Component {
		const float nearClipPlane = 0.3f;
		public float orthographicSize = 5;

		/// <summary>
		/// The active camera tagged MainCamera.
		/// </summary>
		public static Camera main {
			get {
				GameObject camera = Engine.All().Find(go => go.activeInHierarchy && go.tag == "MainCamera" && go.GetComponent<Camera>() != null);
				return camera == null ? null : camera.GetComponent<Camera>();
			}
		}

		float halfWidth {
			get { return orthographicSize * Screen.width / Screen.height; }
		}

		public Vector3 ScreenToWorldPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * halfWidth, c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3(((p.x - c.x) / halfWidth + 1) / 2 * Screen.width, ((p.y - c.y) / orthographicSize + 1) / 2 * Screen.height, p.z - c.z);
		}

		/// <summary>
		/// From the near plane, pointing +z.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 p) {
			return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), new Vector3(0, 0, 1));
		}
	}

	/// <summary>
	/// A box around the object's position, size scaled by its world scale.
	/// </summary>
	public class BoxCollider : Component {
		public Vector3 size = Vector3.one;
	}

	public static class Physics {
		/// <summary>
		/// The nearest active object whose box holds the ray's x,y, within maxDistance along the
		/// ray; of two as near, the later in the hierarchy (drawn on top).
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (GameObject go in Engine.All()) {
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box == null || !go.activeInHierarchy) {
					continue;
				}
				Vector3 p = go.transform.position;
				Vector3 size = Vector3.Scale(box.size, go.transform.lossyScale);
				float distance = p.z - ray.origin.z;
				if (distance >= 0 && distance <= nearest && Mathf.Abs(ray.origin.x - p.x) <= Mathf.Abs(size.x) / 2 && Mathf.Abs(ray.origin.y - p.y) <= Mathf.Abs(size.y) / 2) {
					nearest = distance;
					hitInfo.transform = go.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}
}
