// Stand-in for the Unity engine, which is not on these machines: box colliders, rigidbodies that
// fall and rest on solid boxes, trigger and collision messages, and rays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// A box: the position plus the centre, plus or minus half the size; scale is ignored.
	public class Collider : Component
	{
		public Vector3 center;

		public Vector3 size = new Vector3(1, 1, 1);

		public bool isTrigger;

		public Bounds bounds => new Bounds(transform.position + center, size);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public bool useGravity = true;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public static class Physics
	{
		private static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		// True when a solid collider, other than one that holds the ray's start, lies within
		// maxDistance along the ray.
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
		{
			direction = direction / direction.magnitude;
			foreach (var collider in Object.FindObjectsOfType<Collider>())
			{
				var box = collider.bounds;
				if (collider.isTrigger || box.Contains(origin))
				{
					continue;
				}
				float near = 0, far = maxDistance;
				for (var axis = 0; axis < 3 && near <= far; axis++)
				{
					if (Math.Abs(direction[axis]) < 1e-6f)
					{
						far = box.Holds(origin, axis) ? far : -1;
						continue;
					}
					float first = (box.min[axis] - origin[axis]) / direction[axis], second = (box.max[axis] - origin[axis]) / direction[axis];
					near = Math.Max(near, Math.Min(first, second));
					far = Math.Min(far, Math.Max(first, second));
				}
				if (near <= far)
				{
					return true;
				}
			}
			return false;
		}

		internal static void Forget()
		{
			contacts.Clear();
		}

		internal static void Step()
		{
			var colliders = Object.FindObjectsOfType<Collider>();
			foreach (var body in Object.FindObjectsOfType<Rigidbody>())
			{
				Move(body, colliders);
			}
			var boxes = colliders.Select(c => c.bounds).ToArray();
			var moving = colliders.Select(c => c.GetComponent<Rigidbody>() != null).ToArray();
			var touching = new HashSet<(Collider, Collider)>();
			for (var i = 0; i < colliders.Length; i++)
			{
				for (var j = i + 1; j < colliders.Length; j++)
				{
					if ((moving[i] || moving[j]) && boxes[i].Intersects(boxes[j]))
					{
						touching.Add((colliders[i], colliders[j]));
					}
				}
			}
			foreach (var (a, b) in touching.Where(pair => !contacts.Contains(pair)))
			{
				if (a.isTrigger || b.isTrigger)
				{
					Tell(a, b, "OnTriggerEnter");
				}
				else
				{
					PlayerLoop.Send(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
					PlayerLoop.Send(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
				}
			}
			foreach (var (a, b) in contacts.Where(pair => !touching.Contains(pair)))
			{
				if ((a.isTrigger || b.isTrigger) && a.gameObject.live && b.gameObject.live)
				{
					Tell(a, b, "OnTriggerExit");
				}
			}
			contacts = touching;
		}

		private static void Tell(Collider a, Collider b, string message)
		{
			PlayerLoop.Send(a.gameObject, message, b);
			PlayerLoop.Send(b.gameObject, message, a);
		}

		// Moves by the velocity, falling under gravity; a solid body that reaches the top of a solid
		// box under it comes to rest there.
		private static void Move(Rigidbody body, Collider[] colliders)
		{
			if (body.useGravity)
			{
				body.velocity.y -= 9.81f * Time.deltaTime;
			}
			var box = body.GetComponent<Collider>();
			var bottom = box?.bounds.min.y;
			body.transform.position += body.velocity * Time.deltaTime;
			if (box == null || box.isTrigger)
			{
				return;
			}
			foreach (var floor in colliders.Where(c => c != box && !c.isTrigger))
			{
				var top = floor.bounds.max.y;
				if (box.bounds.Overlaps(floor.bounds, 0) && box.bounds.Overlaps(floor.bounds, 2) && bottom >= top - 0.01f && box.bounds.min.y < top)
				{
					body.transform.position += new Vector3(0, top - box.bounds.min.y, 0);
					body.velocity.y = 0;
				}
			}
		}
	}
}
