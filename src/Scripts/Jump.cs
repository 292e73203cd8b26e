/*
 * Turns a touch by the player collider into a jump of the Player CharacterController and tilts
 * car_01 while airborne. Each frame, jump() moves the controller up by a constant-deceleration
 * displacement and lowers the speed. On landing it spawns two down objects under car_01, levels
 * the car and restores the starting speed.
 */
using UnityEngine;

public class Jump : MonoBehaviour {
	
	public float	jumpspeed = 95;
	
	private float 	accelerate = 150;
    private CharacterController ctrol;
	public bool 	isjump;
	private float 	jumpspeed0;
	private float 	interval;
	
	private GameObject car_01;
	public GameObject down;

	void Start () 
	{
		jumpspeed0 = jumpspeed;
		ctrol = GameObject.Find("Player").gameObject.GetComponent<CharacterController>();
		car_01 = GameObject.Find("Player/User/car_01");
	}
	

	void Update () 
	{
		if (isjump)
		{
			jump();
			
			// The nose tilts toward -50 only from 0.01 to 0.1 s after the touch. From 1 s on it
			// eases toward 10, and nothing changes in between.
			if (Time.time > interval + 0.01f && Time.time < interval + 0.1f)
			{		
				car_01.transform.rotation = Quaternion.Slerp(car_01.transform.rotation, Quaternion.Euler(-50, 0, 0), Time.deltaTime * 8);
			}
			else if (Time.time > interval + 1.0f)
			{	
				car_01.transform.rotation = Quaternion.Slerp(car_01.transform.rotation, Quaternion.Euler(10, 0, 0), Time.deltaTime * 4);
			}
		}
	}
	
	void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == "PlayerCollider")
		{
			isjump = true;
			interval = Time.time;
		}
	}
	
	void jump()
	{
		// With speed 95 and deceleration 150, the peak comes about 0.63 s in, near 30 units up.
		ctrol.Move(Vector3.up * (jumpspeed * Time.deltaTime - 0.5f * accelerate * Mathf.Pow(Time.deltaTime, 2)));
		jumpspeed -= accelerate * Time.deltaTime;
		if (ctrol.isGrounded)
		{
			GameObject a =(GameObject)Instantiate(down);
			// a has no parent yet, so localPosition here is its world position; it ends 3 units
			// left of the controller, and b ends 3 units right.
			a.transform.localPosition=ctrol.transform.position+new Vector3(-3,0,0);
			a.transform.localRotation=Quaternion.Euler(90,0,0);
			
			GameObject b =(GameObject)Instantiate(down,ctrol.transform.position+new Vector3(3,0,0),Quaternion.Euler(90, 0, 0));
			
			a.transform.parent=car_01.transform;
			b.transform.parent=car_01.transform;//bian cheng user de zi wu ti
			
			
			car_01.transform.rotation = Quaternion.Slerp(car_01.transform.rotation, Quaternion.Euler(0, 0, 0), Time.deltaTime * 30);
			isjump = false;
			jumpspeed = jumpspeed0;
		}
	}
}
