/*
 * Sets Enemys.isGuding while Enemys.isCheck holds and Enemys.d minus this object's z is above -200
 * and at most 460.
 */
using UnityEngine;

public class IsGuDing : MonoBehaviour {
	
	void Start () 
	{
	
	}
	

	void Update () 
	{
		if(Enemys.isCheck)
		{
			if(Enemys.d-transform.position.z>-200)
			{
				if(Enemys.d-transform.position.z<=460)
				{
				   Enemys.isGuding=true;
				}
			}
		}	
	}
}
