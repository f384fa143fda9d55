// Stand-in of Unity's UnityEngine: 2D bodies, box colliders, contacts and the downward ray.
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }
		public float mass = 1;
		public float gravityScale = 1;
		internal Vector2 fuerza;
		public void AddForce(Vector2 force) => fuerza = fuerza + force;
	}

	public class Collider2D : Component { }

	// A box of the given size centred on the object's position.
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class Collision2D
	{
		public GameObject gameObject { get; internal set; }
		public Vector2 relativeVelocity { get; internal set; }
	}

	public struct RaycastHit2D
	{
		public Vector2 point;
		public Collider2D collider;
		public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2(0, -9.81f);

		// Only straight down: the nearest active box below the origin whose width spans the origin's x; the hit is its top.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			var hit = new RaycastHit2D();
			foreach (var caja in Motor.Activos().Select(g => g.GetComponent<BoxCollider2D>()).Where(c => c != null))
			{
				Vector2 centro = caja.transform.position;
				float arriba = centro.y + caja.size.y / 2;
				if (System.Math.Abs(origin.x - centro.x) <= caja.size.x / 2 && arriba <= origin.y && (hit.collider == null || arriba > hit.point.y))
				{
					hit.point = new Vector2(origin.x, arriba);
					hit.collider = caja;
				}
			}
			return hit;
		}
	}
}
