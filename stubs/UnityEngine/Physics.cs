// A plain stand-in for the Unity engine, not Unity itself: rigidbodies, box colliders and the
// contact messages, done plainly (mass 1, no gravity, no bouncing).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		internal Vector3 force;

		public Quaternion rotation
		{
			get { return transform.rotation; }
			set { transform.rotation = value; }
		}

		// Mass 1: the step's forces change the velocity.
		public void AddForce(Vector3 force)
		{
			this.force = this.force + force;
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
		internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		// Moves every rigidbody, then sends Enter for pairs that start to overlap and Exit for pairs
		// that stop; a pair needs a rigidbody on one side, and a trigger on either side makes it a
		// trigger contact.
		internal static void Step()
		{
			List<GameObject> live = Engine.Live();
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject g in live)
			{
				Rigidbody body = g.GetComponent<Rigidbody>();
				if (body)
				{
					body.velocity = body.velocity + body.force * Engine.step;
					body.force = new Vector3();
					g.transform.position = g.transform.position + body.velocity * Engine.step;
				}
				Collider box = g.collider;
				if (box && box.enabled)
				{
					colliders.Add(box);
				}
			}
			List<(Collider, Collider)> overlapping = new List<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if ((a.rigidbody || b.rigidbody) && Overlap(a, b))
					{
						overlapping.Add((a, b));
					}
				}
			}
			foreach ((Collider, Collider) pair in overlapping)
			{
				if (touching.Add(pair))
				{
					Contact(pair, "Enter");
				}
			}
			foreach ((Collider a, Collider b) pair in new List<(Collider, Collider)>(touching))
			{
				if (!overlapping.Contains(pair))
				{
					touching.Remove(pair);
					if (pair.a && pair.b)
					{
						Contact(pair, "Exit");
					}
				}
			}
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 p = a.transform.position, q = b.transform.position;
			return Math.Abs(p.x - q.x) * 2f < a.size.x + b.size.x
				&& Math.Abs(p.y - q.y) * 2f < a.size.y + b.size.y
				&& Math.Abs(p.z - q.z) * 2f < a.size.z + b.size.z;
		}

		static void Contact((Collider a, Collider b) pair, string phase)
		{
			bool trigger = pair.a.isTrigger || pair.b.isTrigger;
			Tell(pair.a, pair.b, phase, trigger);
			Tell(pair.b, pair.a, phase, trigger);
		}

		static void Tell(Collider self, Collider other, string phase, bool trigger)
		{
			foreach (Component c in self.gameObject.components.ToArray())
			{
				Engine.Send(c, (trigger ? "OnTrigger" : "OnCollision") + phase, trigger ? (object)other : new Collision());
			}
		}
	}
}
