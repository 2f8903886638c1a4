// Stand-in for the Unity engine's built-in components and assets (Unity is not on this machine).
namespace UnityEngine {

	/// <summary>
	/// Orthographic, looking along +z; the last camera to wake is the main one.
	/// </summary>
	public class Camera : Behaviour {
		public static Camera main { get; private set; }
		public float orthographicSize = 5;
		public int pixelWidth = 800, pixelHeight = 600;

		void Awake(){
			main = this;
		}

		/// <summary>
		/// z is the distance from the camera.
		/// </summary>
		public Vector3 WorldToViewportPoint(Vector3 position){
			Vector3 offset = position - transform.position;
			return new Vector3(offset.x / (2 * HalfWidth) + 0.5f, offset.y / (2 * orthographicSize) + 0.5f, offset.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position){
			return transform.position + new Vector3((position.x - 0.5f) * 2 * HalfWidth, (position.y - 0.5f) * 2 * orthographicSize, position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position){
			Vector3 viewport = WorldToViewportPoint(position);
			return new Vector3(viewport.x * pixelWidth, viewport.y * pixelHeight, viewport.z);
		}

		float HalfWidth {
			get { return orthographicSize * pixelWidth / pixelHeight; }
		}
	}

	public abstract class Collider : Component {
		public abstract Bounds bounds { get; }
	}

	/// <summary>
	/// Its bounds ignore scale.
	/// </summary>
	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		public override Bounds bounds {
			get { return new Bounds(transform.position + center, size); }
		}
	}

	public class TextMesh : Component {
		public string text;
	}

	public class Renderer : Component {
		public Material material;
	}

	public class MeshRenderer : Renderer {
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class Texture : Object {
	}

	public class TextAsset : Object {
		public string text;
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds){
			this.seconds = seconds;
		}
	}
}
