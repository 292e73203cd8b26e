using UnityEngine;

public class DropResSet : MonoBehaviour {
	public static float interval;
	// Update is called once per frame
	void Update () {
		//掉下断桥：停车一秒
		if(ObstacleLife.isDrop)
		{
			interval=Time.time;
			ObstacleLife.isDrop=false;
		}
	}
}
