// Stand-in for the Unity engine: colliders, contacts and rigid bodies. No collision detection and no
// gravity: the host delivers contacts, and a body that is not kinematic moves by its velocity.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		// A box at the object's position, of its scale.
		public virtual Bounds bounds { get { return new Bounds(transform.position, transform.localScale); } }
	}

	public class MeshCollider : Collider
	{
		public Mesh mesh;

		public override Bounds bounds { get { return mesh != null ? mesh.bounds : base.bounds; } }
	}

	public class ContactPoint
	{
		public Collider otherCollider;
	}

	public class Collision
	{
		public ContactPoint[] contacts;
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		FreezePositionY = 4,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity;
		public float mass = 1;
		public float drag;
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
	}
}
