// Stand-in for the Unity engine's cameras, colliders and bodies. Colliders are spheres here.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		// The active, enabled camera tagged "MainCamera".
		public static Camera main
		{
			get { return Engine.objects.Where (o => o.tag == "MainCamera").Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c && c.isActiveAndEnabled); }
		}

		public Ray ScreenPointToRay (Vector3 point)
		{
			float h = MathF.Tan (fieldOfView * Mathf.Deg2Rad / 2);
			Vector3 view = new Vector3 ((2 * point.x / Screen.width - 1) * h * Screen.width / Screen.height, (2 * point.y / Screen.height - 1) * h, 1);
			return new Ray (transform.position, transform.rotation * view.normalized);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		/// <summary>
		/// Unity's Ray constructor normalizes the direction it is given; this stub keeps it as
		/// passed, and Raycast's distance sum is only right for a unit direction.
		/// </summary>
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// The nearest active collider that the ray meets within maxDistance.
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit ();
			foreach (Collider c in Engine.Colliders ()) {
				Vector3 toCentre = c.transform.position - ray.origin;
				float along = Vector3.Dot (toCentre, ray.direction);
				float miss = Vector3.Dot (toCentre, toCentre) - along * along;
				float distance = along - MathF.Sqrt (c.radius * c.radius - miss);
				if (distance >= 0 && distance <= maxDistance) {
					hit.collider = c;
					maxDistance = distance;
				}
			}
			return hit.collider;
		}
	}

	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class WheelCollider : Component
	{
		public float brakeTorque;
	}
}
