// Stand-in for the Unity engine: a body that falls and boxes that overlap; the Engine moves them.
using System;

namespace UnityEngine {
	public class Rigidbody2D : Component {
		public Vector3 velocity;
		public float gravityScale = 1.0f;

		// One physics step of 0.02 s on a mass of 1.
		public void AddForce(Vector3 force) {
			velocity = velocity + force * 0.02f;
		}
	}

	public class Collider2D : Component {
		public Vector3 offset;
		public Vector3 size = new Vector3(1, 1, 0);

		internal bool Overlaps(Collider2D other) {
			Vector3 apart = transform.position + offset - (other.transform.position + other.offset);
			return Math.Abs(apart.x) < (size.x + other.size.x) / 2 && Math.Abs(apart.y) < (size.y + other.size.y) / 2;
		}
	}

	public class SpriteRenderer : Component {
	}
}
