/*
 * Drives the player's CharacterController forward at a shared static speed that Shoot and the tire
 * scripts read, and steers it from the keyboard axis or device tilt. Update moves nothing until 2
 * s after Start and until 1.3 s and 1 s after the ObstacleLife and DropResSet interval timestamps.
 */
using UnityEngine;

public class UserMove : MonoBehaviour {
	public static CharacterController ctrol;
	public float downSpeed=-20f;
	public static float speed ;
	public static float nSpeed=140;
	GameObject car_01;
	float startTime;
	// Use this for initialization
	void Start () {
		MainGameUI.isNotMove=false;
		speed=0;
		ObstacleLife.interval=0;
		// Zeroing these timestamps lets the later gates depend only on the 2 s start delay.
		DropResSet.interval=0;
		startTime=Time.time;
		ctrol=gameObject.GetComponent<CharacterController>();
		car_01=GameObject.Find("Player/User/car_01");
		AnimationManager.instance.PlayerFlick();

	}
	// Update is called once per frame
	void Update () {
	
		if(!MainGameUI.isNotMove)
		{
		if(Time.time>startTime+2)
		{
		if(Time.time>ObstacleLife.interval+1.3f)
		{
		if(Time.time>DropResSet.interval+1f)
		{
		if(speed<nSpeed)
		{
			// Speed grows by 1.2 per frame, not per second, so going from 0 to 140 takes about 117
			// frames.
			speed+=1.2f;
		}
		    ctrol.Move(Vector3.forward*speed*Time.deltaTime);
			// The sideways moves are per frame and are not scaled by deltaTime.
			ctrol.Move(Vector3.right*Input.GetAxis("Horizontal")*1.5f);
			//右
			ctrol.Move(Vector3.right*Input.acceleration.x*4);
			if(Input.acceleration.x<-0.1f||Input.GetAxis("Horizontal")<-0.1f)
			{
			  // Tilt or key input past ±0.1 eases car_01 toward ±20° of yaw. With no input it
			  // eases back faster.
			  car_01.transform.rotation =Quaternion.Slerp(car_01.transform.rotation,Quaternion.Euler(0,-20,0),Time.deltaTime*2);

			}
			else if(Input.acceleration.x>0.1f||Input.GetAxis("Horizontal")>0.1f)
			{
			  car_01.transform.rotation =Quaternion.Slerp(car_01.transform.rotation,Quaternion.Euler(0,20,0),Time.deltaTime*2);
              
			}
			else
			{
			 car_01.transform.rotation =Quaternion.Slerp(car_01.transform.rotation,Quaternion.Euler(0,0,0),Time.deltaTime*3);

			}
			// Downward motion is applied only while the controller reports it is not grounded.
			if(!ctrol.isGrounded)
		       ctrol.Move(Vector3.up*downSpeed*Time.deltaTime);
		     
		
		}
		}
		}
		}
	}
}
