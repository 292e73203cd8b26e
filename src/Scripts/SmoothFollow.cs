/*
 * Each frame places this object height above and distance behind its target; while the static
 * isShake is set, random x/y jitter is added until 0.3 seconds pass and the flag clears.
 */
using UnityEngine;

public class SmoothFollow : MonoBehaviour {
	public Transform target;
	public float distance=30f;
	public float height=15f;
	public static bool isShake;
	private float shakeTime;

	void Update () 
	{
		if(!target)
			return;
		Vector3 shake=Vector3.zero;
		//爆炸或撞车时震动
		if(isShake)
		{
			shakeTime+=Time.deltaTime;
			shake=new Vector3(Random.Range(-1f,1f),Random.Range(-1f,1f),0);
			if(shakeTime>0.3f)
			{
				shakeTime=0;
				isShake=false;
			}
		}
		transform.position=target.position+new Vector3(0,height,-distance)+shake;
	}
}
