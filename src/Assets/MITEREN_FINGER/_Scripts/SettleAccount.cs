/*
 * Runs the result screen. On waking it shows a banner ad and activates the model of the tank
 * chosen for the run. Every frame it then copies the static score, obstacle and coin counters into
 * its labels. Its two buttons either go to the testDemo scene or reload the gameplay scene.
 */
using UnityEngine;

public class SettleAccount : MonoBehaviour {
	public UILabel AccountScoreLabel;
	public UILabel AccountObstacleLabel;
	public UILabel AccountCoinsLabel;
	public GameObject PC_Tank1;
	public GameObject PC_Tank2;
	public GameObject PC_Tank3;
	public GameObject PC_Tank4;
	public GameObject PC_Tank5;
	public GameObject PC_Tank6;
	// Use this for initialization
	void Awake () {
		Adunion4Unity.Instance.showBannerAd(7);
		// The flags are tested in order and only the first true one counts, so exactly one of the
		// six models is left active. If none is true, every model keeps the active state it had in
		// the scene.
		if(Change.isTank1){
			PC_Tank1.SetActiveRecursively(true);
			PC_Tank2.SetActiveRecursively(false);
			PC_Tank3.SetActiveRecursively(false);
			PC_Tank4.SetActiveRecursively(false);
			PC_Tank5.SetActiveRecursively(false);
			PC_Tank6.SetActiveRecursively(false);
		}else if(Change.isTank2){
			PC_Tank1.SetActiveRecursively(false);
			PC_Tank2.SetActiveRecursively(true);
			PC_Tank3.SetActiveRecursively(false);
			PC_Tank4.SetActiveRecursively(false);
			PC_Tank5.SetActiveRecursively(false);
			PC_Tank6.SetActiveRecursively(false);
		}else if(Change.isTank3){
			PC_Tank1.SetActiveRecursively(false);
			PC_Tank2.SetActiveRecursively(false);
			PC_Tank3.SetActiveRecursively(true);
			PC_Tank4.SetActiveRecursively(false);
			PC_Tank5.SetActiveRecursively(false);
			PC_Tank6.SetActiveRecursively(false);
		}else if(Change.isTank4){
			PC_Tank1.SetActiveRecursively(false);
			PC_Tank2.SetActiveRecursively(false);
			PC_Tank3.SetActiveRecursively(false);
			PC_Tank4.SetActiveRecursively(true);
			PC_Tank5.SetActiveRecursively(false);
			PC_Tank6.SetActiveRecursively(false);
		}else if(Change.isTank5){
			PC_Tank1.SetActiveRecursively(false);
			PC_Tank2.SetActiveRecursively(false);
			PC_Tank3.SetActiveRecursively(false);
			PC_Tank4.SetActiveRecursively(false);
			PC_Tank5.SetActiveRecursively(true);
			PC_Tank6.SetActiveRecursively(false);
		}else if(Change.isTank6){
			PC_Tank1.SetActiveRecursively(false);
			PC_Tank2.SetActiveRecursively(false);
			PC_Tank3.SetActiveRecursively(false);
			PC_Tank4.SetActiveRecursively(false);
			PC_Tank5.SetActiveRecursively(false);
			PC_Tank6.SetActiveRecursively(true);
		}
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Updating every frame, rather than once in Start, keeps the labels right even if the
		// counters change after the scene loads.
		AccountScoreLabel.text=(Show.allScore)+string.Empty;
		AccountObstacleLabel.text = (ObstacleLife.obstacles ) + string.Empty;
		AccountCoinsLabel.text=(Show.goldCount)+string.Empty;
		
	}
	void SettleAccountsBackClick()
	{
		Application.LoadLevel("testDemo");
	}
	
	void SettleAccountsPanelAgainClick()
	{
		Application.LoadLevel ("MainGame");
	}
}
