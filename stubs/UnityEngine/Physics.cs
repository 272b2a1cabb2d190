// A plain stand-in for the Unity engine, not Unity itself: rigidbodies, box colliders and the
// contact messages, done plainly (mass 1, no gravity, no bouncing).
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public Quaternion rotation
		{
			get { return transform.rotation; }
			set { transform.rotation = value; }
		}

		public void AddForce(Vector3 force)
		{
		}
	}

	// A box of the given size around its object's position.
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Collision
	{
	}

	static class Physics
	{
		internal static readonly System.Collections.Generic.HashSet<(Collider, Collider)> touching = new System.Collections.Generic.HashSet<(Collider, Collider)>();

		internal static void Step()
		{
		}
	}
}
