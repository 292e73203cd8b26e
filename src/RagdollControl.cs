/*
 * Holds an animated enemy in place until the player hits it, then hands the body to physics and
 * knocks it forward. Bullets only spawn blood. The first player contact counts the enemy, drops a
 * coin and launches it. The object removes itself 200 units behind the player or when a blast
 * covers it.
 */
using UnityEngine;

public class RagdollControl : MonoBehaviour
{
	public GameObject pelvis;

	public Transform CFX2_BloodHeavy;

	public Transform CFX2_SparkHit_DirectionalRed;

	public Transform coin;

	private Transform _transform;

	private float force_z = 150000f;

	private bool isFly;

	private bool active;

	private GameObject player;

	private bool firstEnter = true;

	private void Start()
	{
		this.player = GameObject.FindWithTag("Player");
		this._transform = transform;
		this.active = false;
		// Kinematic, gravity-free bodies keep the ragdoll from collapsing while the animation
		// plays.
		foreach (Rigidbody rigidbody in gameObject.GetComponentsInChildren<Rigidbody>())
		{
			rigidbody.useGravity = false;
			rigidbody.isKinematic = true;
		}
	}

	private void Update()
	{
		if (this.player.transform.position.z > this._transform.position.z + 200f)
		{
			Destroy(gameObject);
		}
		if (Shoot.isDistroyAll && Mathf.Abs(transform.position.z - Shoot.z) < 1000f)
		{
			Destroy(gameObject);
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.gameObject.name == "bulletw(Clone)")
		{
			Destroy(collider.gameObject);
		}
		if (collider.gameObject.name == "bullet(Clone)")
		{
			Debug.Log(2);
			// No blood is spawned once the body is flying.
			if (!this.isFly)
			{
				Instantiate(this.CFX2_BloodHeavy, this._transform.position + new Vector3(0f, 7f, -10f), Quaternion.Euler(0f, 180f, 0f));
			}
			Destroy(collider.gameObject);
		}
		// firstEnter and the disabled BoxCollider make the launch happen only once.
		if (collider.tag == "PlayerCollider" && this.firstEnter)
		{
			this.isFly = true;
			ObstacleLife.obstacles++;
			Instantiate(this.CFX2_SparkHit_DirectionalRed, this._transform.position + new Vector3(0f, 8f, 0f), Quaternion.Euler(0f, 180f, 0f));
			Instantiate(this.coin, new Vector3(transform.position.x, 5f, transform.position.z), Quaternion.Euler(0f, 180f, 0f));
			this.firstEnter = false;
			this.active = true;
			foreach (Rigidbody rigidbody in gameObject.GetComponentsInChildren<Rigidbody>())
			{
				rigidbody.useGravity = true;
				rigidbody.isKinematic = false;
			}
			animation.Stop();
			// A sideways force from -10000 to 9999 is combined with a fixed 15000 upward and
			// 150000 forward on the pelvis.
			int sideForce = Random.Range(-10000, 10000);
			this.pelvis.rigidbody.AddForce(new Vector3(sideForce, 15000f, this.force_z));
			gameObject.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
