/*
 * Drives a menu scene that switches panels on and off instead of loading separate scenes. Start
 * picks the first panel from static flags set by the gameplay scene, and clears each flag it uses.
 * Button handlers then swap panels or load the gameplay scene. Update keeps the result labels in
 * step with the static score counters.
 */
using UnityEngine;

public class GameSelectUI : MonoBehaviour {
	//主界面
	public GameObject MainPanel; 
	//汽车选择界面
	public GameObject CarChoosePanel;
	//退出界面
	public GameObject Center;
	//排行面板
	public GameObject RankingPanel; 
	//结算面板
	public GameObject SettleAccountsPanel;

	public UILabel AccountScoreLabel;
	public UILabel AccountObstacleLabel;
	public UILabel AccountCoinsLabel;

	// Use this for initialization
	void Start () {
		//从游戏界面点击暂停返回主界面
		if(MainGameUI.isPauseBack)
		{
			CarChoosePanel.SetActiveRecursively(true);
			// Resetting the flag makes it a one-shot signal; without this, every later load of the
			// scene would reopen car selection instead of the main panel.
			MainGameUI.isPauseBack=false;
		}
		else
		{
			if(ObstacleLife.isDead)
			{
				SettleAccountsPanel.SetActiveRecursively (true);
				ObstacleLife.isDead=false;
			}
			else
			{
				MainPanel.SetActiveRecursively(true);
				// Center is the exit confirmation, so it starts hidden whenever the main panel
				// opens.
				Center.SetActiveRecursively(false);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// These are re-read every frame, so the labels always show what the static counters hold
		// at that moment.
		AccountScoreLabel.text=(Show.allScore)+string.Empty;
		AccountObstacleLabel.text = (ObstacleLife.obstacles ) + string.Empty;
		AccountCoinsLabel.text=(Show.goldCount)+string.Empty;
	}
	
	void MainPanelPlayClick()
	{
		MainPanel.SetActiveRecursively (false);
		CarChoosePanel.SetActiveRecursively(true);
	}
	void CarChoosePanelPlayClick()
	{
		Application.LoadLevel ("MainGame");
	}
	void MainPanelExitClick()
	{
		Center.SetActiveRecursively(true);

	}
	void CenterExitClick()
	{
		Application.Quit ();
	}
	void MainPanelRankClick()
	{
		MainPanel.SetActiveRecursively (false);
		RankingPanel.SetActiveRecursively (true);
	}
	void BankingPanelBackClick()
	{
		RankingPanel.SetActiveRecursively (false);
		MainPanel.SetActiveRecursively (true);
		Center.SetActiveRecursively(false);
	}
	void CarChoosePaneBackClick()
	{
		CarChoosePanel.SetActiveRecursively(false);
		MainPanel.SetActiveRecursively (true);
		Center.SetActiveRecursively(false);
	}
	void SettleAccountsPanelAgainClick()
	{
		Application.LoadLevel ("MainGame");
	}
	void SettleAccountsBackClick()
	{
		SettleAccountsPanel.SetActiveRecursively (false);
		MainPanel.SetActiveRecursively (true);
		Center.SetActiveRecursively(false);
	}
}
