/*
 * Spawns one randomly chosen prefab ahead of this object when it starts, and does nothing
 * afterwards. A first draw picks one of nine groups. For groups 1 to 6, a second draw picks the
 * plain prefab one time in three and its w variant two times in three. Each choice adds its own
 * offset range to this object's position and uses a fixed rotation.
 */
using UnityEngine;

public class ForestEnemy : MonoBehaviour {
	public Transform qiyoutong1;
	public Transform qiyoutong1w;
	public Transform qiyoutong2;
	public Transform qiyoutong2w;
	public Transform qiyoutong3;
	public Transform qiyoutong3w;
	public Transform qiyoutong4;
	public Transform qiyoutong4w;
	public Transform qiyoutong5;
	public Transform qiyoutong5w;
	public Transform qiyoutong6;
	public Transform qiyoutong6w;
	public Transform qiyoutong7;
	public Transform qiyoutong7w;
	
	public Transform jump1;
	public Transform jump2;

	void Start () 
	{
		// Integer Random.Range excludes the upper bound, so num is 1 to 9. Values 1 to 8 have
		// their own branch and 9 falls to the final else, each with one chance in nine.
		int num = Random.Range(1,10);
		if(num==1)
		{
			// num1 is 1, 2 or 3, and only 1 picks the plain prefab, so the w variant is spawned
			// twice as often.
			int num1=Random.Range(1,4);
			if(num1==1)
			{
				// Both bounds are integers, so the x offset is a whole number from 0 to 17, while
				// the float z range includes both ends.
				Instantiate(qiyoutong1,transform.position+new Vector3(Random.Range(0,18),4.5f,Random.Range(123f,173f)),Quaternion.Euler(0, 0, 0));		
			}
			else 
			{
				Instantiate(qiyoutong1w,transform.position+new Vector3(Random.Range(-13f,13f),4.5f,Random.Range(87.5f,174f)),Quaternion.Euler(0, 0, 0));
			}
		}
		else if(num==2)
		{
			int num2=Random.Range(1,4);
			if(num2==1)
			{
				Instantiate(qiyoutong2,transform.position+new Vector3(Random.Range(-19,4),4.5f,Random.Range(113f,170f)),Quaternion.Euler(0, 0, 0));	
			}
			else
			{
				Instantiate(qiyoutong2w,transform.position+new Vector3(Random.Range(-13f,13f),2.5f,Random.Range(87.5f,174f)),Quaternion.Euler(0, 0, 0));
			}
		}
		else if(num==3)
		{
			int num3 = Random.Range(1,4);
			if(num3==1)
			{
				// Y is fixed at 7 and z is an integer from 55 to 106; the w branch below widens z
				// to start at 35.
				Instantiate(qiyoutong3,transform.position+new Vector3(Random.Range(-9.5f,2f),7,Random.Range(55,107)),Quaternion.Euler(0, 0, 0));			
			}
			else
			{
				Instantiate(qiyoutong3w,transform.position+new Vector3(Random.Range(-9.5f,2f),7,Random.Range(35,107)),Quaternion.Euler(0, 0, 0));
			}
		}
		else if(num==4)
		{
			int num4 = Random.Range(1,4);
			if(num4==1)
			{
				// Group 4 uses a fixed z offset (100 here, 60 for the w variant) and is turned 180
				// degrees about y.
				Instantiate(qiyoutong4,transform.position+new Vector3(Random.Range(-1.5f,9.5f),7,100),Quaternion.Euler(0, -180, 0));
			}
			else
			{
				Instantiate(qiyoutong4w,transform.position+new Vector3(Random.Range(-1.5f,9.5f),7,60),Quaternion.Euler(0, -180, 0));
			}
		}
		else if(num==5)
		{
			int num5 = Random.Range(1,4);
			if(num5==1)
			{
				Instantiate(qiyoutong5,transform.position+new Vector3(Random.Range(0,1.5f),7,Random.Range(67,121)),Quaternion.Euler(0, 0, 0));		
			}
			else
			{
				Instantiate(qiyoutong5w,transform.position+new Vector3(Random.Range(0,1.5f),7,Random.Range(67,121)),Quaternion.Euler(0, 0, 0));
			}
		}
		else if(num==6)
		{
			int num6 = Random.Range(1,4);
			if(num6==1)
			{
				Instantiate(qiyoutong6,transform.position+new Vector3(Random.Range(0.5f,2.5f),0,Random.Range(134,185)),Quaternion.Euler(0, 0, 0));		
			}
			else
			{
				Instantiate(qiyoutong6w,transform.position+new Vector3(Random.Range(0.5f,2.5f),0,Random.Range(134,185)),Quaternion.Euler(0, 0, 0));
			}
		}
		else if(num==7)
		{
			// Group 7 has no second draw and no w variant, and it keeps this object's x.
			Instantiate(qiyoutong7,transform.position+new Vector3(0,6.7f,Random.Range(42,90)),Quaternion.Euler(0, 0, 0));
		}
		else if(num==8)
		{
			
			Instantiate(jump1,transform.position+new Vector3(0,7,Random.Range(73f,116f)),Quaternion.Euler(0,0,0));
		}
		else
		{
			Instantiate(jump2,transform.position+new Vector3(0,7,Random.Range(73f,86f)),Quaternion.Euler(0,0,0));
		}		
	}
	

	void Update ()
	{
	
	}
}
