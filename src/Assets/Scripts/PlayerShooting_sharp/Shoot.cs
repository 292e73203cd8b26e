/*
 * Fires bullet volleys while an invisible on-screen button is held, and launches a missile on a
 * per-tank cooldown. OnGUI lets a volley through only after a 0.15 s gap. Each volley spawns three
 * rigidbodies per muzzle, finding muzzles by the tag "bump" alone or "bump_1" together with
 * "bump_2", plus a muzzle flash parented to the car. MissileClick hides the missile button, spawns
 * a missile that Update then steers, and starts Boom. After 0.3 s Boom spawns the explosion and
 * raises static flags. Update shows the button again once waitMissile seconds have passed since
 * the launch.
 */
using UnityEngine;
using System.Collections;

public class Shoot : MonoBehaviour {
	public Rigidbody bullet;
	public Rigidbody bulletw;
	public GameObject fire;
	public Transform boom;
	public Transform missile;
	bool openFireSwith = false;
	float waitFire;
	public static float boomInterval;
	float boomWaitTime;
	public static float z;
	Transform clone;
	float interval;
	public GameObject missileButton;
	public static bool isDistroyAll = false;
	int waitMissile;
	public Texture shootTex;
	// Use this for initialization
	void Start () {
		// waitMissile is the missile cooldown in seconds, taken from Change's static tank flags:
		// tanks 5 and 6 get 8 s, and no flag set falls through to 15 s.
		if(Change.isTank2)
			waitMissile=15;
		else if(Change.isTank3)
			waitMissile=10;
		else if(Change.isTank4)
			waitMissile=10;
		else if(Change.isTank5)
			waitMissile=8;
		else if(Change.isTank6)
			waitMissile=8;
		else 
			waitMissile =15;

		// OnGUI only fires while this static flag is false, so it is cleared at the start of each
		// run.
		ObstacleLife.isKilled=false;
		waitFire=0;
	}
	
	void OnGUI () {
		// RepeatButton returns true on every GUI event while it is held. The empty GUIStyle draws
		// nothing. The 140x100 px rectangle sits at 85% and 80% of the screen size.
		if(GUI.RepeatButton(new Rect(Screen.width*0.85f,Screen.height*0.8f,140,100),string.Empty,new GUIStyle()))
		{	
			if(!ObstacleLife.isKilled)
			{

			  // Example: with the last volley at 10.00 s, a check at 10.10 s does not arm the
			  // volley, but one at 10.16 s does.
			  if(Time.time>waitFire+0.15)
				  openFireSwith=true;
			if(openFireSwith)
			{
				waitFire=Time.time;
				// FindWithTag gives null when no active object has the tag. If all three tags
				// exist, both branches below run in the same pass.
				GameObject bump=GameObject.FindWithTag("bump");
				GameObject bump_1=GameObject.FindWithTag("bump_1");
				GameObject bump_2=GameObject.FindWithTag("bump_2");
				if(bump)
				{
			
					// All three bullets start at the same point, offset (-0.5, 1, 4) from the
					// muzzle.
					Rigidbody m_bullet=Instantiate(bullet,bump.transform.position+new Vector3(-0.5f,1f,4), transform.rotation)as Rigidbody;
					Rigidbody m_bulletw=Instantiate(bulletw,bump.transform.position+new Vector3(-0.5f,1f,4),transform.rotation)as Rigidbody;
					Rigidbody m_bulletww=Instantiate(bulletw,bump.transform.position+new Vector3(-0.5f,1f,4),transform.rotation)as Rigidbody;
					// Speed is the car's current speed plus 400, so bullets outrun the car.
					// TransformDirection turns this object's local forward into world space.
					m_bullet.velocity=transform.TransformDirection(Vector3.forward*(UserMove.speed+400));
					float x=Random.Range(0f,0.02f);
					float y=Random.Range(0f,0.02f);
					// The side bullets scale forward by 0.9 or 0.95 and add a random 0–0.02
					// sideways part. Example: speed 140 and x 0.01 give the local vector (-5.4, 0,
					// 486).
					m_bulletw.velocity=transform.TransformDirection((Vector3.forward*0.9f+Vector3.left*x)*(UserMove.speed+400));
					m_bulletww.velocity=transform.TransformDirection((Vector3.forward*0.95f+Vector3.right*y)*(UserMove.speed+400));
					GameObject m_fire=(GameObject.Instantiate(fire)) as GameObject;
					m_fire.transform.localPosition=bump.transform.position+new Vector3(-0.5f,0.5f,0f);
					m_fire.transform.localRotation=Quaternion.Euler(-83,0,0);
					// With no parent yet, localPosition is a world position, and attaching the
					// parent afterwards keeps that position while the flash follows the car.
					m_fire.transform.parent=GameObject.Find("Player/User/car_02").transform;
					openFireSwith=false;
				}
				// The dual-muzzle volley repeats the single-muzzle steps for each muzzle, and both
				// muzzles share the same x and y spread.
				if(bump_1&&bump_2)
				{
			
					Rigidbody m_bullet=Instantiate(bullet,bump_1.transform.position+new Vector3(-0.5f,1f,4), transform.rotation)as Rigidbody;
					Rigidbody m_bulletw=Instantiate(bulletw,bump_1.transform.position+new Vector3(-0.5f,1f,4),transform.rotation)as Rigidbody;
					Rigidbody m_bulletww=Instantiate(bulletw,bump_1.transform.position+new Vector3(-0.5f,1f,4),transform.rotation)as Rigidbody;
					Rigidbody m_bullet_w=Instantiate(bulletw,bump_2.transform.position+new Vector3(-0.5f,1f,4), transform.rotation)as Rigidbody;
					Rigidbody m_bulletw_w=Instantiate(bulletw,bump_2.transform.position+new Vector3(-0.5f,1f,4),transform.rotation)as Rigidbody;
					Rigidbody m_bulletww_w=Instantiate(bulletw,bump_2.transform.position+new Vector3(-0.5f,1f,4),transform.rotation)as Rigidbody;
					m_bullet.velocity=transform.TransformDirection(Vector3.forward*(UserMove.speed+400));
					m_bullet_w.velocity=transform.TransformDirection(Vector3.forward*(UserMove.speed+400));
					float x=Random.Range(0f,0.02f);
					float y=Random.Range(0f,0.02f);
					m_bulletw.velocity=transform.TransformDirection((Vector3.forward*0.9f+Vector3.left*x)*(UserMove.speed+400));
					m_bulletww.velocity=transform.TransformDirection((Vector3.forward*0.95f+Vector3.right*y)*(UserMove.speed+400));
					m_bulletw_w.velocity=transform.TransformDirection((Vector3.forward*0.9f+Vector3.left*x)*(UserMove.speed+400));
					m_bulletww_w.velocity=transform.TransformDirection((Vector3.forward*0.95f+Vector3.right*y)*(UserMove.speed+400));
					GameObject m_fire=(GameObject.Instantiate(fire)) as GameObject;
					m_fire.transform.localPosition=bump_1.transform.position+new Vector3(-0.5f,0.5f,0f);
					m_fire.transform.localRotation=Quaternion.Euler(-83,0,0);
					m_fire.transform.parent=GameObject.Find("Player/User/car_02").transform;
					GameObject m_fire_w=(GameObject.Instantiate(fire)) as GameObject;
					m_fire_w.transform.localPosition=bump_2.transform.position+new Vector3(-0.5f,0.5f,0f);
					m_fire_w.transform.localRotation=Quaternion.Euler(-83,0,0);
					m_fire_w.transform.parent=GameObject.Find("Player/User/car_02").transform;
					openFireSwith=false;
				}
			}
			 
		  }
		}

	}
	void MissileClick()
	{   MissileMusic.instance.PlayMusic();
		// The button and its children stay inactive until Update reactivates them after the
		// cooldown.
		missileButton.SetActiveRecursively(false);
		// boomWaitTime starts the cooldown. boomInterval and z are public statics that other
		// scripts can read.
		boomWaitTime=Time.time;
		boomInterval=Time.time;
		z=GameObject.FindWithTag("Player").transform.position.z;
		// The missile is kept in clone so Update can move it each frame.
		clone=Instantiate(missile,transform.position+new Vector3(-0.5f,-2,1),Quaternion.Euler(0,-90,-90))as Transform;
		StartCoroutine("Boom");
		
	}

	void Update () {
		// boomWaitTime starts at 0, so the button becomes available once Time.time exceeds
		// waitMissile. After the cooldown it is reactivated every frame.
		if(Time.time>boomWaitTime+waitMissile)
		{
			missileButton.SetActiveRecursively(true);

		}
		if(clone)
		{
			// Translate works in the missile's local space. Below y 15 it drifts 0.15 units per
			// frame and climbs at car speed. Above that it moves at 700 units per second.
			if(clone.position.y<15)
			{
				clone.Translate(Vector3.left*0.15f);
				clone.Translate(Vector3.up*UserMove.speed*Time.deltaTime);
			}
			else
			{
				clone.Translate(Vector3.up*700*Time.deltaTime);
			}
		}
		
	}
	IEnumerator Boom()
	{
		yield return new WaitForSeconds(0.3f);
		// The explosion appears 150 units ahead of this object and 1 unit below it.
		Instantiate(boom,transform.position+new Vector3(0,-1,150),transform.rotation);
		// Nothing in this file sets these static flags back to false.
		isDistroyAll=true;
		SmoothFollow.isShake=true;

	}
	
}
