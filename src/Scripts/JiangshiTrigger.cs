/*
 * Removes bullets that enter the trigger; a bullet hit also spawns a blood effect unless the
 * object is already flying. When the player collider enters, the object is launched by a coroutine
 * of 30 steps, each waiting at least 0.01 s, that rolls and pitches it while moving it up and
 * forward.
 */
using UnityEngine;
using System.Collections;

public class JiangshiTrigger : MonoBehaviour {
	public Transform CFX2_BloodHeavy;
	public Transform CFX2_SparkHit_DirectionalRed;
	
	private Transform _transform;
	
	private bool isFly;
	private GameObject hitObject;

	void Start()
	{
		_transform = transform;
	}
	
	
	void Update () 
	{
		
	}
	
	IEnumerator OnTriggerEnter(Collider collider)
	{
		
		float v = 3.0f;
		float r = 0.0f;
		float j = 0.0f;
		
		if(collider.gameObject.name=="bulletw(Clone)")
		{
			Destroy(collider.gameObject);
		}
		
		if(collider.gameObject.name=="bullet(Clone)")
		{
			Debug.Log(2);
			if(!isFly)
			{
				Instantiate(CFX2_BloodHeavy,_transform.position+new Vector3(0,7,-10), Quaternion.Euler(0,180,0));
			}
			Destroy(collider.gameObject);
		}
		if(collider.tag=="PlayerCollider")
		{
			isFly=true;
			gameObject.animation.Stop("Take");
			Instantiate(CFX2_SparkHit_DirectionalRed,_transform.position+new Vector3(0,8,0),Quaternion.Euler(0,180,0));
			Debug.Log(134234);
			
			int blo=1;
			// blo is -1 when the player is further along x, so the object drifts and rolls away
			// from the player.
			if(GameObject.FindWithTag("Player").transform.position.x>transform.position.x)
			{
				blo=-1;
			}
			else
			{
				blo=1;
			}
			
			// Over the 30 steps the object rises 9 units, and its z grows by 2.92 down to 0.6 per
			// step, 52.8 in total; r ends at 15 and j at 30.
			for(int i=0;i<300;i+=10)
			{
				v-=0.08f;
				r+=0.5f;
				j+=1;
				yield return new WaitForSeconds(0.01f);
				transform.rotation  =Quaternion.Euler(j,-180f,blo*r);
				transform.position = transform.position+new Vector3(0.05f*blo,0.3f,v);
			}
		}
	}
}
