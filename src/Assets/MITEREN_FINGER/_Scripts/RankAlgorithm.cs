/*
 * Inserts the last run's score and obstacle count into a four-place high-score table kept in
 * PlayerPrefs, pushing the lower entries down one place. The static instance is set in Start, so
 * other scripts can call Rank only after that has run.
 */
using UnityEngine;

public class RankAlgorithm : MonoBehaviour {
	public static RankAlgorithm instance;
	private float score;
	private float score1;
	private float score2;
	private float score3;
	private float score4;

	private int obstacles;
	private int obstacles1;
	private int obstacles2;
	private int obstacles3;




	// Use this for initialization
	void Start () {
		instance=this;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Rank()
	{
		score=Show.allScore;
		obstacles=ObstacleLife.obstacles;

		// A missing key reads as 0, so an empty table takes any positive score as first place.
		score1 = PlayerPrefs.GetFloat ("First",0);
		obstacles1 = PlayerPrefs.GetInt ("First2",0);
		score2 = PlayerPrefs.GetFloat("Second",0);
		obstacles2 = PlayerPrefs.GetInt ("Second2",0);
		score3 = PlayerPrefs.GetFloat("Third",0);
		obstacles3 = PlayerPrefs.GetInt ("Third2",0);
		score4 = PlayerPrefs.GetFloat("Fourth",0);
		
		// The comparisons are strict, so a score equal to a stored one lands below it, and a score
		// of 0 never enters an empty table. Example: with 500, 300, 200, 100 stored, a score of
		// 400 fails the first test and passes the second, which gives 500, 400, 300, 200.
		if (score > score1)   {

			
			PlayerPrefs.SetFloat("First", score);
			PlayerPrefs.SetInt("First2", obstacles);
			PlayerPrefs.SetFloat("Second", score1);
			PlayerPrefs.SetInt ("Second2", obstacles1);
			PlayerPrefs.SetFloat("Third", score2);
			PlayerPrefs.SetInt ("Third2", obstacles2);
			PlayerPrefs.SetFloat("Fourth", score3);
			PlayerPrefs.SetInt ("Fourth2", obstacles3);
		}
		else if ( score>score2)   {

			PlayerPrefs.SetFloat("Second", score);
			PlayerPrefs.SetInt("Second2", obstacles);
			PlayerPrefs.SetFloat("Third", score2);
			PlayerPrefs.SetInt ("Third2", obstacles2);
			PlayerPrefs.SetFloat("Fourth", score3);
			PlayerPrefs.SetInt ("Fourth2", obstacles3);
			
		}
		else if ( score>score3)   {
			
			PlayerPrefs.SetFloat("Third", score);
			PlayerPrefs.SetInt("Third2", obstacles);
			PlayerPrefs.SetFloat("Fourth", score3);
			PlayerPrefs.SetInt ("Fourth2", obstacles3);
		}
		else if ( score>score4)   {
			
			PlayerPrefs.SetFloat("Fourth", score);
			PlayerPrefs.SetInt("Fourth2", obstacles);
		}
	}
}
