/*
 * When the object starts, each collider inside the sphere of radius around it that has a rigidbody
 * is pushed outward with AddExplosionForce at power.
 */
using UnityEngine;

public class ExploreForce : MonoBehaviour 
{
	public float radius = 80.0f;
	public float power = 1500.0f;
	
	void Start()
	{
		Vector3 explosionPos = transform.position;
		Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
		foreach (Collider hit in colliders)
		{
			if (hit.rigidbody) hit.rigidbody.AddExplosionForce(power, explosionPos, radius);
		}
	}
}
