/*
 * Handles the title scene: it shows an interstitial ad on waking and loads other scenes from its
 * buttons. Quitting goes through the Center confirmation panel, where Yes closes the application
 * and No hides the panel again.
 */
using UnityEngine;

public class StartGame : MonoBehaviour {
	//退出界面
	public GameObject Center;
	// Use this for initialization
	void Awake () {
		Adunion4Unity.Instance.showInterstitialAd("gamestart");
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	void MainPanelPlayClick()
	{
		Application.LoadLevel("testDemo");
	}
	void MainPanelExitClick()
	{
		Adunion4Unity.Instance.showInterstitialAd("gameexit");
		Center.SetActiveRecursively(true);
	}
	void YesClick()
	{
		Application.Quit();
	}
	void NoClick()
	{
		Center.SetActiveRecursively(false);
	}
	void MainPanelRankClick()
	{
		Application.LoadLevel("Ranking");
	}
	void GoodsClick()
	{
		Adunion4Unity.Instance.showInterstitialAd("gamegift");
	}
	void RateClick()
	{
		Adunion4Unity.Instance.linkTo("gamescore");
	}
	void MoreGameClick()
	{
		Adunion4Unity.Instance.linkTo("moregame");	
	}
}
