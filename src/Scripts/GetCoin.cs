/*
 * Spins this coin while the car is between 6 and 300 units away. Within 6 units it plays the coin
 * sound, destroys itself and adds one to Show.goldCount.
 */
using UnityEngine;

public class GetCoin : MonoBehaviour {

	private GameObject car_01;
	
	void Start () 
	{
		car_01 = GameObject.Find("Player/User/car_01");
	}
	

	void Update () 
	{
		float dis = Vector3.Distance(car_01.transform.position, transform.position);
		if(dis>6&&dis<300)
		{
			transform.Rotate(Vector3.left*Time.deltaTime*-400);
		}
		if(dis<=6)
		{
			CoinMusic.instance.PlayMusic();
			
			Destroy(gameObject);
			Show.goldCount++;
		}
	}
}
