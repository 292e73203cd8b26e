// One short test for each job of the game (shared/jobs.md), through the example's scenes and commands.
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test begins with Play.Start or Play.Game, which restore the game's statics and empty the
/// prefs file; the Adunion4Unity and AudioSource stubs print lines to the console, which Play.Start
/// redirects into Play.output for the asserts.
/// </summary>
public class JobTests
{
	[Fact]
	public void MainMenuOpensItsScreensAndTheExitDialog()
	{
		Play.Start("StartGame");
		Play.Do("click MainPanelExitClick");
		Assert.True(Play.Shown("Center"));
		Play.Do("click NoClick");
		Assert.False(Play.Shown("Center"));
		Play.Do("click GoodsClick", "click RateClick", "click MoreGameClick");
		Assert.Contains("showInterstitialAd(gamegift)", Play.output.ToString());
		Assert.Contains("linkTo(moregame)", Play.output.ToString());
		Play.Do("click MainPanelRankClick", "run 0.1");
		Assert.Equal("Ranking", Host.scene);
		Play.Do("click BankingPanelBackClick", "run 0.1", "click MainPanelPlayClick", "run 0.1");
		Assert.Equal("testDemo", Host.scene);
		// YesClick in the exit dialog sets Host.quit, the same flag that ends the example's input
		// loop.
		Play.Do("click BackClick", "run 0.1", "click MainPanelExitClick", "click YesClick");
		Assert.True(Host.quit);
	}

	[Fact]
	public void TankSelectBrowsesTheTanksAndPlaysOnlyAnUnlockedOne()
	{
		// Tank 1 starts selected with 2 lives; one Left press selects tank 6, which is locked,
		// shows 8 lives and 15000, and after 0.6 s sits at x 0 with tank 1 one screen width to the
		// left.
		Play.Start("testDemo");
		Play.Do("run 0.1");
		Assert.Equal("X 2", Play.Label("LifeLabel"));
		Play.Do("click Left", "run 0.6");
		Assert.True(Change.tank6 && Change.isLock);
		Assert.Equal("X 8", Play.Label("LifeLabel"));
		Assert.Equal("15000", Play.Label("DollarLabel"));
		Assert.True(Play.Shown("LockTank") && Play.Shown("AttackForce6"));
		Assert.Equal(0, GameObject.Find("PC_Tank6").transform.localPosition.x);
		Assert.Equal(-Screen.width, GameObject.Find("PC_Tank1").transform.localPosition.x);
		// PlayClick on the locked tank leaves the scene unchanged; after Right brings back tank 1
		// it loads MainGame.
		Play.Do("click PlayClick", "run 0.1");
		Assert.Equal("testDemo", Host.scene);
		// Button2Click swaps the shown model to car5 and within a second moves ShowPanel1 to
		// between -185 and -180.
		Play.Do("click Button2Click", "run 1");
		Assert.True(Play.Shown("car5") && !Play.Shown("car1"));
		Assert.InRange(GameObject.Find("ShowPanel1").transform.localPosition.x, -185, -180);
		Play.Do("click Right", "click PlayClick", "run 0.1");
		Assert.Equal("MainGame", Host.scene);
	}

	[Fact]
	public void RankingShowsTheSavedBestFour()
	{
		// The prefs are set after Play.Start empties the file, so the unset Second slot reads 0; a
		// slot's score is under its name, its obstacle count under the name plus 2.
		Play.Start("StartGame");
		PlayerPrefs.SetFloat("First", 120);
		PlayerPrefs.SetInt("First2", 7);
		PlayerPrefs.SetFloat("Fourth", 15);
		PlayerPrefs.SetInt("Fourth2", 1);
		Play.Do("click MainPanelRankClick", "run 0.1");
		Assert.Equal(new[] { "120", "7", "0", "15", "1" }, new[] { "ScoreLabel1", "ObstacleLabel1", "ScoreLabel2", "ScoreLabel4", "ObstacleLabel4" }.Select(Play.Label));
		Play.Do("click AgainClick", "run 0.1");
		Assert.Equal("MainGame", Host.scene);
	}

	[Fact]
	public void TheTrackIsLaidAheadAndTheOldestGoes()
	{
		Play.Game();
		// The array is read again after running, so the asserts rely on Map2 replacing sections
		// within this same array; the captured first Transform tests false once destroyed.
		Transform[] sections = Play.One<Map2>().map_arr;
		Transform first = sections[0];
		Play.Do("run 12");
		Assert.True(Map2.n > 20);
		Assert.False(first);
		// Each section must begin at exactly the z of the previous section's end child.
		for (int i = 1; i < sections.Length; i++)
			Assert.Equal(sections[i - 1].FindChild("end").position.z, sections[i].position.z);
	}

	[Fact]
	public void ObstaclesComeAheadFromEnemysAndSectionsButNotOnAFixedOne()
	{
		Play.Game();
		// One frame after forest_drop is placed level with the tank, its red container hangs above
		// y 100; it must come down to 13 or below within 2 s, with diaosuo02 switched off.
		Play.Ahead(Play.One<Map2>().forest_drop, 0);
		Host.Step(1 / 60f);
		Transform red = GameObject.Find("jiZhuangXiangDrop(Clone)/jizhuangxiang_red").transform;
		Assert.True(red.position.y > 100);
		Assert.True(Play.Until(() => red.position.y <= 13, 2));
		Assert.False(red.parent.FindChild("diaosuo/diaosuo02").gameObject.activeSelf);

		float d = Enemys.d;
		Assert.True(Play.Until(() => Enemys.d != d, 10));
		Assert.Contains(Object.FindObjectsOfType<Transform>(), t => t.parent == null && t.name.EndsWith("(Clone)") && t.position.z == d);

		d = Enemys.d;
		// With a jump1 pad already at the pending Enemys.d z, no other root object may appear at
		// that z once the value moves on.
		GameObject pad = Play.Ahead(Play.One<Enemys>().jump1, 0);
		pad.transform.position = new Vector3(30, 7, d);
		Assert.True(Play.Until(() => Enemys.d != d, 10));
		Assert.DoesNotContain(Object.FindObjectsOfType<Transform>(), t => t.parent == null && t.gameObject != pad && t.position.z == d);

		// A forest_youtong placed at z 9000 must have a root object between 9000 and 9220 after
		// two frames.
		Object.Instantiate(Play.One<Map2>().forest_youtong, new Vector3(0, 0, 9000), Quaternion.identity);
		Host.Step(1 / 60f);
		Host.Step(1 / 60f);
		Assert.Contains(Object.FindObjectsOfType<Transform>(), t => t.parent == null && t.position.z > 9000 && t.position.z < 9220);

	}

	[Fact]
	public void TheTankWaitsThenDrivesSteersAndJumps()
	{
		Play.Game();
		Transform player = GameObject.Find("Player").transform;
		Transform tyre = Play.Car.FindChild("car_01/tyre_front");
		Quaternion turned = tyre.localRotation;
		// The tank stays at 0 for the first 1.5 s and reaches at least UserMove.nSpeed 3 s later,
		// with the front tyre turned from its start.
		Play.Do("run 1.5");
		Assert.Equal(0, UserMove.speed);
		Play.Do("run 3");
		Assert.True(UserMove.speed >= UserMove.nSpeed);
		Assert.NotEqual(turned, tyre.localRotation);
		float x = player.position.x;
		// steer 1 moves the player to larger x and turns car_01 so its forward vector leans to +x;
		// tilt -1 with steering released takes it back below the starting x.
		Play.Do("steer 1", "run 0.3");
		Assert.True(player.position.x > x);
		Assert.True((Play.Car.FindChild("car_01").rotation * Vector3.forward).x > 0.1f);
		Play.Do("steer 0", "tilt -1 0", "run 0.3");
		Assert.True(player.position.x < x);
		Play.Do("tilt 0 0");

		// A jump1 pad 30 ahead must lift the player above y 5 within 2 s and return it to exactly
		// 0 within 3 s, then leave two down(Clone) children on car_01.
		Play.Ahead(Play.One<Enemys>().jump1, 30);
		Assert.True(Play.Until(() => player.position.y > 5, 2));
		Assert.True(Play.Until(() => player.position.y == 0, 3));
		Play.Do("run 0.1");
		Assert.Equal(2, Enumerable.Range(0, Play.Car.childCount).Count(i => Play.Car.GetChild(i).name == "down(Clone)"));
	}

	[Fact]
	public void TheFireButtonShootsAndTheMissileClearsTheRoad()
	{
		Play.Game();
		// Holding the touch for 1 s, 60 frames, must fire 6 or 7 bullets, each with forward speed
		// of at least 400; a second after release the count must be the same.
		Play.Do("touch 700 400", "run 1", "release");
		Rigidbody[] bullets = Object.FindObjectsOfType<Rigidbody>().Where(b => b.name == "bullet(Clone)").ToArray();
		Assert.InRange(bullets.Length, 6, 7);
		Assert.All(bullets, b => Assert.True(b.velocity.z >= 400));
		Play.Do("run 1");
		Assert.Equal(bullets.Length, Object.FindObjectsOfType<Rigidbody>().Count(b => b.name == "bullet(Clone)"));

		// Two qiyoutong1 copies, 500 and 1500 ahead: the missile, ready within 16 s, must destroy
		// the near one within 0.5 s and spare the far one.
		GameObject near = Play.Ahead(Play.One<Enemys>().qiyoutong1, 500), far = Play.Ahead(Play.One<Enemys>().qiyoutong1, 1500);
		Assert.True(Play.Until(() => Play.Shown("MissileClick"), 16));
		Play.Do("click MissileClick");
		// The AudioSource stub prints Sound: and its object's name, so this line shows that
		// MissileMusic played.
		Assert.Contains("Sound: MissileMusic", Play.output.ToString());
		Assert.False(Play.Shown("MissileClick"));
		Play.Do("run 0.5");
		Assert.False(near);
		Assert.True(far);
		// The button must stay hidden 14.5 s after firing and return within the following second.
		Play.Do("run 14");
		Assert.False(Play.Shown("MissileClick"));
		Play.Do("run 1");
		Assert.True(Play.Shown("MissileClick"));
	}

	[Fact]
	public void BulletsWearAnObstacleDownUntilItExplodesIntoACoin()
	{
		Play.Game();
		// Under constant fire, a qiyoutong1 300 ahead must show BloodPanel within 2 s and be gone
		// within 3 s, giving 10 score and one obstacle, with a GetCoin and an explore(Clone) at
		// its z.
		GameObject obstacle = Play.Ahead(Play.One<Enemys>().qiyoutong1, 300);
		float z = obstacle.transform.position.z;
		Play.Do("touch 700 400");
		Assert.True(Play.Until(() => Play.Shown("BloodPanel"), 2));
		Assert.True(Play.Until(() => !obstacle, 3));
		Assert.Equal(10, Show.score);
		Assert.Equal(1, ObstacleLife.obstacles);
		Assert.Contains(Object.FindObjectsOfType<GetCoin>(), c => c.transform.position.z == z);
		Assert.Equal(z, GameObject.Find("explore(Clone)").transform.position.z);
	}

	[Fact]
	public void CoinsSpinAndAreCollected()
	{
		Play.Game();
		// The coin placed 100 ahead must turn within one frame and be gone within 6 s, counting
		// one coin and playing CoinMusic.
		GameObject coin = Play.Ahead(Play.One<Enemys>().qiyoutong1.GetComponent<ObstacleLife>().coin, 100);
		Quaternion still = coin.transform.rotation;
		Host.Step(1 / 60f);
		Assert.NotEqual(still, coin.transform.rotation);
		Assert.True(Play.Until(() => !coin, 6));
		Assert.Equal(1, Show.goldCount);
		Assert.Contains("Sound: CoinMusic", Play.output.ToString());
		Play.Do("run 0.1");
		Assert.Equal("1", Play.Label("CoinLabel"));
	}

	[Fact]
	public void ACrashCostsALifeThenTheTankRevivesBlinkingAndTheCameraShakes()
	{
		Play.Game();
		// Tank 1 has 2 lives, so the crash brings Show.life to 1, stops the tank and sets both the
		// kill flag and SmoothFollow's shake flag.
		Play.Ahead(Play.One<Enemys>().qiyoutong1, 60);
		Assert.True(Play.Until(() => Show.life == 1, 5));
		Assert.Equal(0, UserMove.speed);
		Assert.True(ObstacleLife.isKilled && SmoothFollow.isShake);
		// The kill flag clears within a second and the tyre then blinks out within 0.3 s; 2.1 s
		// later the tank shows and moves again, and SmoothFollow has ended the 0.3 s shake.
		Assert.True(Play.Until(() => !ObstacleLife.isKilled, 1));
		Assert.True(Play.Until(() => !Play.Shown("tyre_front"), 0.3f));
		Play.Do("run 2.1");
		Assert.True(Play.Shown("tyre_front"));
		Assert.True(UserMove.speed > 0);
		Assert.False(SmoothFollow.isShake);
		// Matches SmoothFollow's default distance of 30; the last argument is xUnit's precision,
		// one decimal place.
		Assert.Equal(GameObject.Find("Player").transform.position.z - 30, GameObject.Find("SmoothFollow").transform.position.z, 1);
	}

	[Fact]
	public void TheBrokenBridgeStopsTheTankAndItGoesOn()
	{
		Play.Game();
		Play.Ahead(Play.One<Map2>().bridge_polu, -50);
		Play.Do("run 3");
		Assert.True(UserMove.speed > 0);
		// DropResSet.Update stores Time.time in interval and clears ObstacleLife.isDrop in the
		// same frame, so once interval is above 0 the flag is false; the tank must then stay
		// stopped a full second and move again within 2 s.
		Assert.True(Play.Until(() => DropResSet.interval > 0, 3));
		Assert.False(ObstacleLife.isDrop);
		Assert.Equal(0, UserMove.speed);
		Play.Do("run 1");
		Assert.Equal(0, UserMove.speed);
		Assert.True(Play.Until(() => UserMove.speed > 0, 2));
	}

	[Fact]
	public void TheLastLifeRanksTheScoreSavesTheCoinsAndShowsTheAccount()
	{
		Play.Game();
		// First is set to 1000 so this run's score lands in the Second slot.
		PlayerPrefs.SetFloat("First", 1000);
		Enemys enemys = Play.One<Enemys>();
		// A coin 30 ahead gives one coin; the two obstacles at 60, one 9 to the side, must cost
		// only one life.
		Play.Ahead(enemys.qiyoutong1.GetComponent<ObstacleLife>().coin, 30);
		Play.Ahead(enemys.qiyoutong1, 60);
		Play.Ahead(enemys.qiyoutong1, 60).transform.position += new Vector3(9, 0, 0);
		Assert.True(Play.Until(() => !ObstacleLife.isKilled && Show.life == 1, 6));
		// a door that a bullet ruins in the physics step in which the tank reaches it takes no life
		ObstacleLife door = Play.Ahead(Play.One<Map2>().trainLand_enemy.GetComponent<TrainLandEnemy>().mumen, 300).transform.FindChild("door").GetComponent<ObstacleLife>();
		Play.Do("run 2");
		// With one life left on the door, its private OnTriggerEnter is called by reflection with
		// a bullet's collider and then the car's, before any frame runs.
		door.life = 1;
		MethodInfo enter = typeof(ObstacleLife).GetMethod("OnTriggerEnter", BindingFlags.Instance | BindingFlags.NonPublic);
		enter.Invoke(door, new object[] { ((Rigidbody)Object.Instantiate(GameObject.Find("Player").GetComponent<Shoot>().bullet)).GetComponent<Collider>() });
		enter.Invoke(door, new object[] { Play.Car.GetComponent<Collider>() });
		Play.Do("run 0.1");
		Assert.False(ObstacleLife.isDead || door);
		Play.Ahead(enemys.qiyoutong1, 20);
		Assert.True(Play.Until(() => Show.life == 0, 4));
		Assert.Equal(Show.allScore, PlayerPrefs.GetFloat("Second"));
		// One more than the dollars the pause test expects after a game without coins.
		Assert.Equal(36363636 + 1, PlayerPrefs.GetInt("myDollars"));
		Assert.True(Play.Until(() => Play.Shown("AccountPanel"), 2));
		Assert.Equal(Show.allScore.ToString(), Play.Label("AccountScoreLabel"));
		Assert.Equal("1", Play.Label("AccountCoinsLabel"));
		Assert.True(Play.Shown("AccountPanel/PC_Tank1") && !Play.Shown("AccountPanel/PC_Tank2"));
		Play.Do("click SettleAccountsPanelAgainClick", "run 0.1");
		Assert.False(Play.Shown("AccountPanel"));
		Assert.Equal(2, Show.life);
	}

	[Fact]
	public void TheHudShowsTheGameAndPauseStopsResumesRestartsOrExits()
	{
		Play.Game();
		Transform player = GameObject.Find("Player").transform;
		// Paused 2.2 s in, the player's z and speed must not change over a full second, PausePanel
		// replaces the HUD Panel, and the gamepause ad line is printed.
		Play.Do("run 2.2", "click PauseClick", "run 0.1");
		float z = player.position.z, speed = UserMove.speed;
		Play.Do("run 1");
		Assert.Equal(z, player.position.z);
		Assert.Equal(speed, UserMove.speed);
		Assert.True(Play.Shown("PausePanel") && !Play.Shown("Panel"));
		Assert.Contains("showInterstitialAd(gamepause)", Play.output.ToString());
		// After GClick the HUD life label reads X2, with no space, unlike tank select's X 2.
		Play.Do("click GClick", "run 3.5");
		Assert.True(player.position.z > z && Play.Shown("Panel"));
		Assert.Equal("X2", Play.Label("LifeLabel"));
		Assert.Equal("0", Play.Label("CoinLabel"));
		Assert.NotEqual("", Play.Label("ScoreLabel"));
		// AgainButtonClick must destroy the old player, so the captured Transform tests false, and
		// leave Time.timeScale at 1.
		Play.Do("click PauseClick", "run 0.1", "click AgainButtonClick", "run 0.1");
		Assert.False(player);
		Assert.Equal(1, Time.timeScale);
		// With prefs emptied by Play.Start, exiting puts this run's score in First, and myDollars
		// holds 36363636 with no coin taken.
		Play.Do("run 3", "click PauseClick", "run 0.1", "click ExitClick", "run 0.1");
		Assert.Equal("testDemo", Host.scene);
		Assert.Equal(Show.allScore, PlayerPrefs.GetFloat("First"));
		Assert.Equal(36363636, PlayerPrefs.GetInt("myDollars"));
	}

	[Fact]
	public void TheOlderMenusAnswerTheirButtons()
	{
		Play.Start("GameSelectUI");
		Play.Do("run 0.1");
		Assert.True(Play.Shown("MainPanel") && !Play.Shown("Center"));
		Play.Do("click MainPanelPlayClick");
		Assert.True(Play.Shown("CarChoosePanel") && !Play.Shown("MainPanel"));
		Play.Do("click CarChoosePaneBackClick", "click MainPanelRankClick");
		Assert.True(Play.Shown("RankingPanel"));
		// The static flags pick the panel on load: isPauseBack opens CarChoosePanel and is
		// cleared, isDead opens SettleAccountsPanel.
		MainGameUI.isPauseBack = true;
		Host.Load("GameSelectUI");
		Play.Do("run 0.1");
		Assert.True(Play.Shown("CarChoosePanel") && !MainGameUI.isPauseBack);
		ObstacleLife.isDead = true;
		Host.Load("GameSelectUI");
		Play.Do("run 0.1");
		Assert.True(Play.Shown("SettleAccountsPanel"));

		Play.Start("CarChoose");
		Play.Do("run 0.1");
		Assert.False(Play.Shown("car_01_02"));
		Play.Do("click CarChooseRightClick");
		Assert.True(Play.Shown("car_01_02") && !Play.Shown("car_01_01"));
		Play.Do("click CarChoosePanelPlayClick", "run 0.1");
		Assert.Equal("MainGame", Host.scene);

		Play.Start("MainPage");
		// MainPage and ReStart answer screen touches rather than clicks: at 10,60 MainPage picks
		// car_01_02, at 170,100 ReStart loads MainGame.
		Play.Do("touch 10 60", "run 0.1");
		Assert.True(MainPage.isCar_01_02 && !MainPage.isCar_01_01);
		Assert.Equal("MainGame", Host.scene);

		Play.Start("ReStart");
		Play.Do("touch 170 100", "run 0.1");
		Assert.Equal("MainGame", Host.scene);
	}

	[Fact]
	public void TheMenusTrackIsDrivenThroughItsFourZones()
	{
		Play.Start("UIMap");
		Play.Do("run 10");
		// After 10 s the menu track's player must be at z 1200 to one decimal place.
		Assert.Equal(1200, GameObject.Find("Player").transform.position.z, 1);
		Assert.True(UIMap.n > 20);
		// One lap plus the next opening is 101 names: 1 + 18 + 1 + 39 + 1 + 19 + 1 + 19 + 1 + 1.
		string lap = "kaichang " + Play.Repeat("forest_", 18) + " Forest_guochang " + Play.Repeat("bridge", 39) + " BridgeEnd "
			+ Play.Repeat("oldtemple_", 19) + " OldTemple_guochang " + Play.Repeat("trainLand_", 19) + " TrainLand_guochang kaichang";
		Play.Start("UIMap");
		Play.Do("run 0.1");
		Assert.Equal(lap, Play.Zones(Play.Lay(Play.One<UIMap>().map_arr, 101)));
	}
}
