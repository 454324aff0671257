// A stand-in for the Unity engine (not Unity itself): immediate-mode GUI, camera and physics.
// Styles and textures are blank placeholders; labels are recorded as text, buttons take this frame's tap.
using System.Linq;

namespace UnityEngine {
	public class GUIStyle { }
	public class Texture { }
	public class Texture2D : Texture { }

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector3 p) { return p.x >= x && p.x <= x + width && p.y >= y && p.y <= y + height; }
	}

	public static class GUI {
		public static void Label(Rect position, Texture image) { }
		public static void Label(Rect position, string text, GUIStyle style) { Host.Labels.Add(text); }
		// The first button that a tap falls in uses it up.
		public static bool Button(Rect position, string text, GUIStyle style) {
			if (Host.tap == null || !position.Contains(Host.tap.Value)) return false;
			Host.tap = null;
			return true;
		}
	}

	// A collider box: its transform's position, plus or minus half its size.
	public class Collider : Component {
		public Vector3 size;
	}

	public struct Ray {
		public Vector3 origin;
	}

	public struct RaycastHit {
		public Vector3 point;
		public Collider collider;
	}

	// Orthographic, at its transform's position, looking along +z.
	public class Camera : Component {
		const float pixelsPerUnit = 100;
		public static Camera main { get { return Host.Live.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }
		public Ray ScreenPointToRay(Vector3 p) {
			var c = transform.position;
			return new Ray { origin = new Vector3(c.x + (p.x - Screen.width / 2f) / pixelsPerUnit, c.y + (p.y - Screen.height / 2f) / pixelsPerUnit, c.z) };
		}
	}

	public static class Physics {
		// The nearest live box that a ray along +z crosses.
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) {
			hit = new RaycastHit();
			var o = ray.origin;
			var best = maxDistance;
			foreach (var c in Host.Live.Select(g => g.GetComponent<Collider>()).Where(c => c != null)) {
				Vector3 p = c.transform.position, s = c.size;
				var front = System.Math.Max(o.z, p.z - s.z / 2);
				if (System.Math.Abs(o.x - p.x) > s.x / 2 || System.Math.Abs(o.y - p.y) > s.y / 2 || front > p.z + s.z / 2 || front - o.z > best) continue;
				best = front - o.z;
				hit = new RaycastHit { point = new Vector3(o.x, o.y, front), collider = c };
			}
			return hit.collider != null;
		}
	}
}
