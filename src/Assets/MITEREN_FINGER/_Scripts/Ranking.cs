/*
 * Fills the ranking scene's four score labels and four obstacle labels from the PlayerPrefs table
 * that RankAlgorithm writes. Places not yet filled show 0. A banner ad shows while the scene is
 * open.
 */
using UnityEngine;

public class Ranking : MonoBehaviour {
	public UILabel ScoreLabel1;
	public UILabel ScoreLabel2;
	public UILabel ScoreLabel3;
	public UILabel ScoreLabel4;
	public UILabel ObstacleLabel1;
	public UILabel ObstacleLabel2;
	public UILabel ObstacleLabel3;
	public UILabel ObstacleLabel4;
	// Use this for initialization
	void Awake () {
		Adunion4Unity.Instance.showBannerAd(7);
	}

	void Start () {
		// Keys pair by name: "First" holds that place's score and "First2" its obstacle count, and
		// the other three places work the same way.
		ScoreLabel1.text = PlayerPrefs.GetFloat ("First", 0).ToString ();
		ScoreLabel2.text = PlayerPrefs.GetFloat ("Second", 0).ToString ();
		ScoreLabel3.text = PlayerPrefs.GetFloat ("Third", 0).ToString ();
		ScoreLabel4.text = PlayerPrefs.GetFloat ("Fourth", 0).ToString ();

		ObstacleLabel1.text = PlayerPrefs.GetInt ("First2", 0).ToString ();
		ObstacleLabel2.text= PlayerPrefs.GetInt ("Second2", 0).ToString ();
		ObstacleLabel3.text= PlayerPrefs.GetInt ("Third2", 0).ToString ();
		ObstacleLabel4.text= PlayerPrefs.GetInt ("Fourth2", 0).ToString ();


	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void BankingPanelBackClick()
	{
		Adunion4Unity.Instance.closeBannerAd();
		Application.LoadLevel("StartGame");
		Adunion4Unity.Instance.closeBannerAd();
	}
	void AgainClick()
	{
		Application.LoadLevel("MainGame");
	}

}
