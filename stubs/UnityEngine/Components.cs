// Stand-in for the Unity engine's built-in components: renderers, colliders, the rigid body and the
// canvas group, holding the values that the scripts set.
using System;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SpriteRenderer : Renderer
	{
	}

	public class Collider2D : Component
	{
		public bool enabled = true;
	}

	public class PolygonCollider2D : Collider2D
	{
	}

	public class Rigidbody : Component
	{
		public float drag;
		public float angularDrag = 0.05f;
	}

	public class CanvasGroup : Component
	{
		float value = 1;

		public float alpha
		{
			get { return value; }
			set { this.value = Math.Clamp(value, 0, 1); }
		}
	}
}

namespace UnityEngine.UI
{
	public class Slider : MonoBehaviour
	{
		float current;

		public float value
		{
			get { return current; }
			set { current = Math.Clamp(value, 0, 1); }
		}
	}

	public class Image : MonoBehaviour
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}
}
