/*
 * Spawns a hanging prefab and a diaoChe prefab at one of two mirrored placements, then animates
 * the hanging one against the Player-tagged object. While it is 120 to 1000 units ahead in z, it
 * swings. Within 0 to 120 units, its jizhuangxiang_red child drops until its y reaches 13. At that
 * point the shake flag is set and all further updates stop.
 */
using UnityEngine;

public class JiZhangXiangDrop : MonoBehaviour {
	
	private Transform clone;
	private float distance;
	private float interval;
	private bool isMove;
	
	public Transform jiZhuangXiangDrop;
	public Transform diaoChe;
	
	public float speed = 5.0f;

	// Use this for initialization
	void Start () 
	{ 
		isMove=true;
		// Integer bounds make num either 1 or 2, an even choice between the two sides.
		int num = Random.Range(1,3);
		if(num==1)
		{
			clone = (Transform)Instantiate(jiZhuangXiangDrop,transform.position+new Vector3(-12.92653f,145.7932f,106.1906f), Quaternion.Euler(0, 0, 0));
			Instantiate(diaoChe,transform.position+new Vector3(117f,128f,106.000f), Quaternion.Euler(-90,0,0));
		}
		else
		{
			clone = (Transform)Instantiate(jiZhuangXiangDrop,transform.position+new Vector3(12.92653f,145.7932f,106.1906f), Quaternion.Euler(0,180, 0));	
			Instantiate(diaoChe,transform.position+new Vector3(143f,128f,106.000f), Quaternion.Euler(-90,0,0));
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isMove)
		{
			interval+=Time.deltaTime;
			distance = clone.transform.position.z-GameObject.FindWithTag("Player").transform.position.z;
			// One swing cycle lasts about a second: +speed for 0.25 s, -speed for 0.5 s, then
			// +speed for 0.25 s, so the net angle returns near zero before interval resets.
			if(distance>120&&distance<1000)
			{
				if(interval<=0.25f)
				{
					clone.transform.Rotate(Vector3.forward*Time.deltaTime*speed);
				}
				else if(interval>0.25f&&interval<=0.75f)
				{
					clone.transform.Rotate(Vector3.forward*Time.deltaTime*-speed);
				}
				else if(interval>0.75f&&interval<=1)
				{
					clone.transform.Rotate(Vector3.forward*Time.deltaTime*speed);
				}
				else
				{
					interval=0;
				}
			}
			else if(distance>=0&&distance<=120)
			{
				if(clone.FindChild("jizhuangxiang_red").transform.position.y>13)
				{
					clone.FindChild("diaosuo/diaosuo02").gameObject.SetActiveRecursively(false);
					// Translate works in the child's local axes, moving it 100 units per second
					// along its own forward.
					clone.FindChild("jizhuangxiang_red").transform.Translate(Vector3.forward*Time.deltaTime*100);
					
				}
			}
			if(distance>=0&&distance<=120)
			{
				if(clone.FindChild("jizhuangxiang_red").transform.position.y<=13)
				{
				   isMove=false;
				   SmoothFollow.isShake=true;
				}
			}
		}
	}	
}
