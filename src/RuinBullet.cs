/*
 * Destroys bullet(Clone) objects entering its trigger; bulletw clones pass unaffected.
 */
using UnityEngine;

public class RuinBullet : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.gameObject.name == "bullet(Clone)")
		{
			Destroy(collider.gameObject);
		}
	}
}
