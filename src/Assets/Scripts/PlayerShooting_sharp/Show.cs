/*
 * Holds run-wide static counters: Start resets gold and score and sets lives from the selected
 * tank, and Update recomputes allScore every frame.
 */
using UnityEngine;

public class Show : MonoBehaviour {
	public static int life=0;
	public static int goldCount;
	public static float allScore;
	public static float score;
	// Use this for initialization
	void Start () {
		goldCount=0;
		score=0;
		ObstacleLife.obstacles=0;
		if(Change.isTank1)
			life=2;
		if(Change.isTank2)
			life=3;
		if(Change.isTank3)
			life=4;
		if(Change.isTank4)
			life=5;
		if(Change.isTank5)
			life=6;
		if(Change.isTank6)
			life=8;
	}
	
	// Update is called once per frame
	void Update () {
		// Each 10 units that "Player" travels past z 26 adds one point, truncated: z 131 gives
		// (131-26)/10 = 10.5, which becomes 10.
		allScore=score+(int)(((GameObject.Find("Player").transform.position.z-26))/10);
	}
}
