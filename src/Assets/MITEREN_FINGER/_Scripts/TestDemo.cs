/*
 * Runs the tank selection and shop scene. Start reads from PlayerPrefs which tanks have been
 * bought and puts a lock over each one that has not. Update slides the tank strip between three
 * pages and shows the price, lives and attack icons for the tank flagged in Change. BuyClick
 * spends stored dollars to unlock the flagged tank and clears Change.isLock, which PlayClick
 * checks before loading the game.
 */
using UnityEngine;

public class TestDemo : MonoBehaviour {
	public UILabel LifeLabel;
	public UILabel DollarLabel;
	public UILabel MyDollarLabel;
	public GameObject AttackForce1;
	public GameObject AttackForce2;
	public GameObject AttackForce3;
	public GameObject AttackForce4;
	public GameObject AttackForce5;
	public GameObject AttackForce6;
	public GameObject ShowPanel1;
	public GameObject Lock2;
	public GameObject Lock3;
	public GameObject Lock4;
	public GameObject Lock5;
	public GameObject Lock6;
	public GameObject LockTank;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject car6;
	/// <summary>
	/// Current page of the tank strip, from 1 to 3. The arrow handlers move it by one page, and
	/// Update slides ShowPanel1 toward that page's x position.
	/// </summary>
	private int page;
	/// <summary>
	/// Which arrow was pressed last. After any click exactly one of the two is true, and it sets
	/// the slide direction in Update.
	/// </summary>
	private bool isButton1;
	private bool isButton2;
	void Awake(){
		Adunion4Unity.Instance.showBannerAd(7);
	}
	void Start () {

		page = 1;
		car5.SetActiveRecursively(false);
		car6.SetActiveRecursively(false);
		// A stored 0, or a missing key, means the tank is not bought, so its lock overlay is
		// shown; any other value hides the lock.
		if(PlayerPrefs.GetInt("isCar2HaveBuyed", 0 )==0)
		{
			Lock2.SetActiveRecursively(true);
		}else{
			Lock2.SetActiveRecursively(false);
		}
		if(PlayerPrefs.GetInt("isCar3HaveBuyed", 0 )==0)
		{
			Lock3.SetActiveRecursively(true);	
		}else{
			Lock3.SetActiveRecursively(false);	
		}
		if(PlayerPrefs.GetInt("isCar4HaveBuyed", 0 )==0)
		{
			Lock4.SetActiveRecursively(true);
		}else{
			Lock4.SetActiveRecursively(false);
		}
		if(PlayerPrefs.GetInt("isCar5HaveBuyed", 0 )==0)
		{
			Lock5.SetActiveRecursively(true);	
		}else{
			Lock5.SetActiveRecursively(false);	
		}
		if(PlayerPrefs.GetInt("isCar6HaveBuyed", 0 )==0)
		{
			Lock6.SetActiveRecursively(true);
		}else{
			Lock6.SetActiveRecursively(false);
		}
	}
	
	void Update () {
		MyDollarLabel.text = PlayerPrefs.GetInt ("myDollars", 0) + string.Empty;
		if (page == 2) {
			// The target x for pages 1, 2 and 3 is 0, -180 and -360. With isButton2 set, the strip
			// steps left by Time.deltaTime units each frame until its local x is no longer above
			// the target, so it can stop a fraction of a step past it. Example: Button2 on page 1
			// sets page 2, and x falls from 0 to -180 or just below.
			if (ShowPanel1.transform.localPosition.x > -180 && isButton2) {
				ShowPanel1.transform.Translate (Vector3.left * Time.deltaTime * 1);
			}
		} else if (page == 3) {
			if (ShowPanel1.transform.localPosition.x > -360 && isButton2) {
				ShowPanel1.transform.Translate (Vector3.left * Time.deltaTime * 1);
			}
		}

		if (page == 1) {
			// The reverse slide, driven by isButton1, steps right until local x is no longer below
			// the target. Only one of the two flags is true at a time, so the two blocks never
			// push against each other.
			if (ShowPanel1.transform.localPosition.x < 0 && isButton1) {
				ShowPanel1.transform.Translate (Vector3.left * Time.deltaTime * -1);
			}
		} else if (page == 2) {
			if (ShowPanel1.transform.localPosition.x < -180 && isButton1) {
				ShowPanel1.transform.Translate (Vector3.left * Time.deltaTime * -1);
			}
		}

		// These are separate ifs, not else-ifs, so if several tank flags were set the last one
		// would win. tank1 shows no price, 2 lives and 2 icons; each later tank raises the price
		// and the lives, up to 15000 and 8 lives with all 6 icons for tank6.
		if(Change.tank1)
		{
			DollarLabel.text=string.Empty;
			LifeLabel.text="X "+(2);
			AttackForce1.SetActiveRecursively(true);
			AttackForce2.SetActiveRecursively(true);
			AttackForce3.SetActiveRecursively(false);
			AttackForce4.SetActiveRecursively(false);
			AttackForce5.SetActiveRecursively(false);
			AttackForce6.SetActiveRecursively(false);
		}
		if(Change.tank2){
			DollarLabel.text=(1000)+string.Empty;
			LifeLabel.text="X "+(3);
			AttackForce1.SetActiveRecursively(true);
			AttackForce2.SetActiveRecursively(true);
			AttackForce3.SetActiveRecursively(false);
			AttackForce4.SetActiveRecursively(false);
			AttackForce5.SetActiveRecursively(false);
			AttackForce6.SetActiveRecursively(false);
		}
		if(Change.tank3){
			DollarLabel.text=(3000)+string.Empty;
			LifeLabel.text="X "+(4);
			AttackForce1.SetActiveRecursively(true);
			AttackForce2.SetActiveRecursively(true);
			AttackForce3.SetActiveRecursively(true);
			AttackForce4.SetActiveRecursively(false);
			AttackForce5.SetActiveRecursively(false);
			AttackForce6.SetActiveRecursively(false);
		}
		if(Change.tank4){
			DollarLabel.text=(6000)+string.Empty;
			LifeLabel.text="X "+(5);
			AttackForce1.SetActiveRecursively(true);
			AttackForce2.SetActiveRecursively(true);
			AttackForce3.SetActiveRecursively(true);
			AttackForce4.SetActiveRecursively(true);
			AttackForce5.SetActiveRecursively(false);
			AttackForce6.SetActiveRecursively(false);
		}
		if(Change.tank5){
			DollarLabel.text=(9000)+string.Empty;
			LifeLabel.text="X "+(6);
			AttackForce1.SetActiveRecursively(true);
			AttackForce2.SetActiveRecursively(true);
			AttackForce3.SetActiveRecursively(true);
			AttackForce4.SetActiveRecursively(true);
			AttackForce5.SetActiveRecursively(true);
			AttackForce6.SetActiveRecursively(false);
		}
		if(Change.tank6){
			DollarLabel.text=(15000)+string.Empty;
			LifeLabel.text="X "+(8);
			AttackForce1.SetActiveRecursively(true);
			AttackForce2.SetActiveRecursively(true);
			AttackForce3.SetActiveRecursively(true);
			AttackForce4.SetActiveRecursively(true);
			AttackForce5.SetActiveRecursively(true);
			AttackForce6.SetActiveRecursively(true);
		}
		
		
	}
	void BackClick()
	{
		Adunion4Unity.Instance.closeBannerAd();
		Application.LoadLevel("StartGame");
	}
	void PlayClick()
	{
		if(!Change.isLock)
		{
			Application.LoadLevel("MainGame");
		}
	}
	void Button1Click(){
		isButton1 = true;
		isButton2 = false;
		// The page 2 test runs first and sets page to 1, so the page 3 test below cannot also
		// fire. With the two tests swapped, one click on page 3 would jump straight to page 1.
		if (page == 2) {
			car2.SetActiveRecursively(true);
			car1.SetActiveRecursively(true);
			car5.SetActiveRecursively(false);
			car6.SetActiveRecursively(false);
			page=1;
		}
		if (page == 3) {
			car2.SetActiveRecursively(true);
			car1.SetActiveRecursively(false);
			car6.SetActiveRecursively(false);
			page=2;
		}
	
	}
	void Button2Click(){
		isButton2 = true;
		isButton1 = false;
		// The else if keeps each click to one page. On page 3 the click only sets the flags.
		if (page == 1) {
			car5.SetActiveRecursively(true);
			car1.SetActiveRecursively(false);
			car6.SetActiveRecursively(false);
			page=2;
		} else if (page == 2) {
			car6.SetActiveRecursively(true);
			car2.SetActiveRecursively(false);
			car1.SetActiveRecursively(false);
			page=3;
		}

	}

	void BuyClick()
	{

		// Each tank follows the same steps: skip it if already bought; otherwise, if the stored
		// dollars cover the price, record the purchase, unlock the tank and deduct the price.
		// tank1 has no branch here. Example: with 2500 dollars and tank2 flagged, 2500 >= 1000, so
		// myDollars becomes 1500; with 800 dollars nothing changes.
		if(Change.tank2){
			int bought = PlayerPrefs.GetInt("isCar2HaveBuyed", 0);
			if(bought == 0){
				int dollars = PlayerPrefs.GetInt("myDollars");
				if(dollars>=1000)
				{
					PlayerPrefs.SetInt("isCar2HaveBuyed", 1);
					Change.isTank2=true;
					Change.isLock = false;
					Lock2.SetActiveRecursively(false);
					LockTank.SetActiveRecursively(false);
					PlayerPrefs.SetInt("myDollars", dollars-1000);
				}
			}
		}
		if(Change.tank3){
			int bought = PlayerPrefs.GetInt("isCar3HaveBuyed", 0);
			if(bought == 0){
				int dollars = PlayerPrefs.GetInt("myDollars");
				if(dollars>=3000)
				{
					PlayerPrefs.SetInt("isCar3HaveBuyed", 1);
					Change.isTank3=true;
					Change.isLock = false;
					Lock3.SetActiveRecursively(false);
					LockTank.SetActiveRecursively(false);
					PlayerPrefs.SetInt("myDollars", dollars-3000);
				}
			}
		}
		if(Change.tank4){
			int bought = PlayerPrefs.GetInt("isCar4HaveBuyed", 0);
			if(bought == 0){
				int dollars = PlayerPrefs.GetInt("myDollars");
				if(dollars>=6000)
				{
					PlayerPrefs.SetInt("isCar4HaveBuyed", 1);
					Change.isTank4=true;
					Change.isLock = false;
					Lock4.SetActiveRecursively(false);
					LockTank.SetActiveRecursively(false);
					PlayerPrefs.SetInt("myDollars", dollars-6000);
				}
			}
		}
		if(Change.tank5){
			int bought = PlayerPrefs.GetInt("isCar5HaveBuyed", 0);
			if(bought == 0){
				int dollars = PlayerPrefs.GetInt("myDollars");
				if(dollars >= 9000)
				{
					PlayerPrefs.SetInt("isCar5HaveBuyed", 1);
					Change.isTank5=true;
					Change.isLock = false;
					Lock5.SetActiveRecursively(false);
					LockTank.SetActiveRecursively(false);
					PlayerPrefs.SetInt("myDollars", dollars-9000);
				}
			}
		}
		if(Change.tank6){
			int bought = PlayerPrefs.GetInt("isCar6HaveBuyed", 0);
			if(bought == 0){
				int dollars = PlayerPrefs.GetInt("myDollars");
				if( dollars>=15000)
				{
					PlayerPrefs.SetInt("isCar6HaveBuyed", 1);
					Change.isTank6=true;
					Change.isLock = false;
					Lock6.SetActiveRecursively(false);
					LockTank.SetActiveRecursively(false);
					PlayerPrefs.SetInt("myDollars", dollars-15000);
				}
			}
		}
		
	}
}
