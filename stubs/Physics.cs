// Stand-in for Unity's physics, animation and sound (UnityEngine.Collider, BoxCollider, CharacterController,
// Rigidbody, Physics, Animation, AudioSource): boxes, velocities and forces in plain code, no physics engine.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		// Host side: the box's size about the object's position.
		public Vector3 size = new Vector3(1, 1, 1);

		internal Vector3 min { get { return transform.position - size / 2; } }
		internal Vector3 max { get { return transform.position + size / 2; } }

		// The body the collider moves with: its own object's or an ancestor's.
		public new Rigidbody rigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (t.gameObject.rigidbody != null)
						return t.gameObject.rigidbody;
				return null;
			}
		}

		internal bool Overlaps(Collider other)
		{
			Vector3 a = min, b = max, c = other.min, d = other.max;
			return a.x <= d.x && c.x <= b.x && a.y <= d.y && c.y <= b.y && a.z <= d.z && c.z <= b.z;
		}
	}

	public class BoxCollider : Collider
	{
	}

	public class CharacterController : Collider
	{
		// The ground is at y = 0.
		public bool isGrounded { get { return transform.position.y <= 0; } }

		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			p.y = Math.Max(p.y, 0);
			transform.position = p;
		}
	}

	public class Rigidbody : Component
	{
		const float step = 0.02f;

		public Vector3 velocity;
		public bool useGravity = true;
		public bool isKinematic;

		// One physics step of the force on a body of mass 1.
		public void AddForce(Vector3 force)
		{
			if (!isKinematic)
				velocity = velocity + force * step;
		}

		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier = 0)
		{
			float distance = Vector3.Distance(transform.position, explosionPosition);
			Vector3 away = transform.position - (explosionPosition - new Vector3(0, upwardsModifier, 0));
			if (distance <= explosionRadius && away.magnitude > 0)
				AddForce(away / away.magnitude * explosionForce * (1 - distance / explosionRadius));
		}

		internal void Move(float deltaTime)
		{
			if (isKinematic)
				return;
			if (useGravity)
				velocity.y -= 9.81f * deltaTime;
			transform.position = transform.position + velocity * deltaTime;
		}
	}

	public static class Physics
	{
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return Host.Colliders().Where(c =>
			{
				Vector3 min = c.min, max = c.max;
				Vector3 near = new Vector3(Math.Clamp(position.x, min.x, max.x), Math.Clamp(position.y, min.y, max.y), Math.Clamp(position.z, min.z, max.z));
				return Vector3.Distance(near, position) <= radius;
			}).ToArray();
		}
	}

	public class Animation : Behaviour
	{
		public bool isPlaying = true;

		public void Stop() { isPlaying = false; }
		public void Stop(string name) { isPlaying = false; }
	}

	public class AudioSource : Behaviour
	{
		public void Play() { Console.WriteLine("Sound: " + name); }
	}
}
