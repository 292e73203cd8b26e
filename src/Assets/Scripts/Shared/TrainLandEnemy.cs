/*
 * Spawns one randomly chosen obstacle, offset from this object, when it starts. Most kinds pick
 * between a plain prefab and its "w" variant. The integer Random.Range excludes its upper bound.
 */
using UnityEngine;

public class TrainLandEnemy : MonoBehaviour {
	public Transform jiutong1;
	public Transform jiutong1w;
	public Transform jiutong2;
	public Transform jiutong2w;
	public Transform jiutong3;
	public Transform jiutong3w;
	public Transform jiutong4;
	public Transform mumen;
	public Transform mumenw;
	public Transform jump;
	public Transform chexiang;
	// Use this for initialization
	void Start () {
		// i is 1–7 with equal chances. A value of 7 reaches the final else branch.
		int i=Random.Range(1,8);
		if(i==1)
		{
		   // j is 1–3, so the plain prefab appears one time in three and the "w" variant two times
		   // in three.
		   int j=Random.Range(1,4);
			if(j==1)
			{
		
		   Instantiate(jiutong1,transform.position+new Vector3(0,0,Random.Range(54,108)),Quaternion.Euler(0,0,0));
			}
			else
			{
					Instantiate(jiutong1w,transform.position+new Vector3(0,0,Random.Range(20,205)),Quaternion.Euler(0,0,0));
			}
		}
		else if(i==2)
		{
			int j=Random.Range(1,4);
			if(j==1)
			{
		    // The x offset is an integer from -17 to 5, and z runs from 45 to 85.
		    Instantiate(jiutong2,transform.position+new Vector3(Random.Range(-17,6),0,Random.Range(45,86)),Quaternion.Euler(0,0,0));
			}
			else
			{
				Instantiate(jiutong2w,transform.position+new Vector3(Random.Range(-12,12),0,Random.Range(30,210)),Quaternion.Euler(0,0,0));
			}
		}
		else if(i==3)
		{
			int j=Random.Range(1,4);
			if(j==1)
			{
		    Instantiate(jiutong3,transform.position+new Vector3(0,0,Random.Range(90,146)),Quaternion.Euler(0,0,0));
			}
			else
			{
				Instantiate(jiutong3w,transform.position+new Vector3(0,0,Random.Range(56,200)),Quaternion.Euler(0,0,0));
			}
		}
		else if(i==4)
		{
		    Instantiate(jiutong4,transform.position+new Vector3(0,0,Random.Range(60,180)),Quaternion.Euler(0,0,0));
		}
		else if(i==5)
		{
			int j=Random.Range(1,4);
			if(j==1)
			{
		    Instantiate(mumen,transform.position+new Vector3(0,13,189),Quaternion.Euler(0,180,0));
			}
			else
			{
			Instantiate(mumenw,transform.position+new Vector3(0,13,189),Quaternion.Euler(0,180,0));
			}
		}
		else if(i==6)
		{
		    // The float overload includes both ends, so z can be anywhere from 73 to 116.
		    Instantiate(jump,transform.position+new Vector3(0,7,Random.Range(73f,116f)),Quaternion.Euler(0,0,0));
		}
		else
		{
			// j is 1 or 2, so chexiang goes to x 8.4 or x -7.6 with even odds.
			int j=Random.Range(1,3);
			if(j==1)
			{
		    Instantiate(chexiang,transform.position+new Vector3(8.4f,19.85f,131),Quaternion.Euler(-90,180,0));
			}
			else
			{
			   Instantiate(chexiang,transform.position+new Vector3(-7.6f,19.85f,131),Quaternion.Euler(-90,180,0));
			}
		}

		
	}

}
