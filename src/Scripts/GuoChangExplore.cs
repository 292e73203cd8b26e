/*
 * Blows this object up when the player collider touches it, or after three bullet hits. Either way
 * it sets the camera shake flag, destroys itself, pushes nearby rigidbodies with an explosion of
 * power 5000 and radius 100, and spawns the coin prefab farther along z. The bullet path also
 * spawns the explore effect.
 */
using UnityEngine;

public class GuoChangExplore : MonoBehaviour {
	
	public Transform explore;
	public Transform coinsguochang;

	private float radius = 100.0f;
	private float power = 5000.0f;
	/// <summary>
	/// Bullet hits left: 3, then 2, then 1, and the third hit brings it to 0, which triggers the
	/// explosion.
	/// </summary>
	private int life=3;
	
	void OnTriggerEnter(Collider collider)
	{
		if(collider.tag=="PlayerCollider")
		{
			SmoothFollow.isShake=true;
			Destroy(gameObject);
			// The blast is centred 20 units behind the car in z and uses an upward modifier of 20.
			Vector3 explosionPos =  GameObject.Find("Player/User/car_01").transform.position+new Vector3(0f,0,-20);
			Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
			foreach (Collider hit in colliders)
			{
				if (hit.rigidbody) hit.rigidbody.AddExplosionForce(power, explosionPos, radius,20f);
			}
			Instantiate(coinsguochang,new Vector3(transform.position.x,5f,transform.position.z+30),Quaternion.Euler(0,180f,0));
		}
		
		if(collider.gameObject.name=="bullet(Clone)")
		{
			Destroy(collider.gameObject);
			if(life>0)
			{
				life--;
				Debug.Log(life);
			}
			if(life<1)
			{
				SmoothFollow.isShake=true;
				Destroy(gameObject);
				Instantiate(explore, transform.position, Quaternion.identity);
				Vector3 explosionPos =  new Vector3(GameObject.Find("Player/User/car_01").transform.position.x,transform.position.y-15,transform.position.z);
				Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
				foreach (Collider hit in colliders)
				{
					if (hit.rigidbody) hit.rigidbody.AddExplosionForce(power, explosionPos, radius,10f);
				}
				Instantiate(coinsguochang,new Vector3(transform.position.x,5f,transform.position.z+50),Quaternion.Euler(0,180f,0));
			}
		}
	}
}
