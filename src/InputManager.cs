using UnityEngine;

namespace PelreRio {

	public static class InputManager {

		/// <summary>
		/// The collider's bounds as a screen-pixel rectangle, the space that touches come in.
		/// </summary>
		public static Rect TranslateButtonPoz(Collider collider, Camera camera){
			Bounds bounds = collider.bounds;
			Vector3 min = camera.WorldToScreenPoint(bounds.min);
			Vector3 max = camera.WorldToScreenPoint(bounds.max);
			return new Rect(min.x, min.y, max.x - min.x, max.y - min.y);
		}
	}
}
