/*
 * Drives the in-game HUD, pause panel and result panel by polling static flags set elsewhere on
 * each Update. Click handlers change Time.timeScale and the flags, and the visible panel swap
 * happens on the next Update. Other handlers reload the game scene or go to a menu scene; the exit
 * path first runs the ranking and currency calculations.
 */
using UnityEngine;

public class MainGameUI:MonoBehaviour
{
	public UILabel ScoreLabel;
	public UILabel LifeLabel;
	public UILabel CoinLabel;
	
	public UILabel AccountScoreLabel;
	public UILabel AccountObstacleLabel;
	public UILabel AccountCoinsLabel;
	
	public GameObject Panel;
	public GameObject PausePanel;
	public GameObject ScoreAndLife;
	public GameObject BloodPanel;
	public GameObject AccountPanel;
	
	private bool isPause;
	public static bool isNotMove;
	public static bool isPauseBack;
	private float time;
	
	public static bool isSettleAccount;
	
	void Awake()
	{
		
	}
	
	void Start () 
	{
		Adunion4Unity.Instance.showBannerAd(7); 
		Panel.SetActiveRecursively(true);
		ScoreAndLife.SetActiveRecursively(true);
	}
	

	void Update () 
	{
		// Fills the result labels and shows the result panel once, then clears the flag so this is
		// not repeated every frame.
		if(isSettleAccount)
		{
			AccountScoreLabel.text = Show.allScore.ToString();
	    	AccountObstacleLabel.text = ObstacleLife.obstacles.ToString();
			AccountCoinsLabel.text = Show.goldCount.ToString();
			AccountPanel.SetActiveRecursively(true);
			isSettleAccount=false;
		}
		time+=Time.deltaTime;
		if(ObstacleLife.isBloodPanelShow)
		{
		   BloodPanel.SetActiveRecursively(true);
		}
		if(!ObstacleLife.isBloodPanelShow)
		{
			BloodPanel.SetActiveRecursively(false);
		}
		// The threshold follows this frame's deltaTime, so at 60 frames per second the score
		// refreshes about every 3.3 s rather than at a fixed time.
		if(time>200*Time.deltaTime)
		{
		    ScoreLabel.text = Show.allScore.ToString();
			time=0;
		}
		
		LifeLabel.text = "X"+Show.life;
		CoinLabel.text = Show.goldCount.ToString();
		
		if (isPause)
		{
			Panel.SetActiveRecursively(false);
			ScoreAndLife.SetActiveRecursively(false);
			PausePanel.SetActiveRecursively(true);
			
			isPause = false;
		}
	}
	
	void PauseClick()
	{	
		// Update keeps running while timeScale is 0, so setting isPause lets the next Update hide
		// the HUD and show the pause panel.
		Time.timeScale = 0;
		Adunion4Unity.Instance.showInterstitialAd("gamepause");
		isPause = true;
		isNotMove=true;
		ObstacleLife.isBloodPanelShow=false;
	}
	void GiftClick()
	{
		Adunion4Unity.Instance.showInterstitialAd("gamegift");
	}
    void AgainButtonClick()
	{
		isNotMove=false;
		PausePanel.SetActiveRecursively(false);
		Panel.SetActiveRecursively(true);
		ScoreAndLife.SetActiveRecursively(true);
		Time.timeScale = 1;
		Application.LoadLevel("MainGame");
		Time.timeScale = 1;
	}
	void GClick()
	{
		isNotMove=false;
		PausePanel.SetActiveRecursively(false);
		Panel.SetActiveRecursively(true);
		ScoreAndLife.SetActiveRecursively(true);
		// Resumes in place, unlike AgainButtonClick, which restarts the MainGame scene.
		Time.timeScale = 1;
	}
	void ExitClick()
	{
		isPauseBack=true;
		Time.timeScale = 1;
		
		RankAlgorithm.instance.Rank();
		MyDollarAlgorithm.instance.CalculateMydollar();
		
		Application.LoadLevel("testDemo");
	}
	void AccountBackClick()
	{
		Application.LoadLevel("TestDemo");
	}
	void AccountAgainClick()
	{
		Application.LoadLevel("MainGame");
	}
}
