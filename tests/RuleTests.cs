// The rules that the jobs rest on, related cases together.
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
	/// <summary>
	/// Puts a score and obstacle count in the statics Rank reads, ranks them, and returns the four
	/// slots as score/obstacles, read from the slot key and the key plus 2.
	/// </summary>
	static string Rank(float score, int obstacles)
	{
		Show.allScore = score;
		ObstacleLife.obstacles = obstacles;
		RankAlgorithm.instance.Rank();
		return string.Join(" ", new[] { "First", "Second", "Third", "Fourth" }.Select(k => PlayerPrefs.GetFloat(k) + "/" + PlayerPrefs.GetInt(k + "2")));
	}

	[Fact]
	public void ARankedScoreShiftsTheOnesBelowItDownWithTheirObstacles()
	{
		Play.Game();
		// Prefs start empty, so unfilled slots read 0/0; 1/7, below all four, changes nothing,
		// while 20/6 takes second, moving 10/1 and 5/9 down and dropping 2/8.
		Assert.Equal("40/4 0/0 0/0 0/0", Rank(40, 4));
		Assert.Equal("40/4 10/1 0/0 0/0", Rank(10, 1));
		Assert.Equal("40/4 10/1 5/9 0/0", Rank(5, 9));
		Assert.Equal("40/4 10/1 5/9 2/8", Rank(2, 8));
		Assert.Equal("40/4 10/1 5/9 2/8", Rank(1, 7));
		Assert.Equal("40/4 20/6 10/1 5/9", Rank(20, 6));
		Assert.Equal("50/5 40/4 20/6 10/1", Rank(50, 5));
		Assert.Equal("50/5 40/4 30/2 20/6", Rank(30, 2));
	}

	[Fact]
	public void BuyingTakesThePriceOnceAndUnlocksOnlyWithEnoughDollars()
	{
		Play.Start("testDemo");
		// Right selects tank 2; the first BuyClick, before myDollars is set, leaves it locked and
		// unbought.
		Play.Do("run 0.1", "click Right", "click BuyClick");
		Assert.Equal(0, PlayerPrefs.GetInt("isCar2HaveBuyed"));
		Assert.True(Change.isLock && Play.Shown("Lock2"));
		PlayerPrefs.SetInt("myDollars", 2500);
		// From 2500 the purchase leaves 1500, a price of 1000, and a second BuyClick takes nothing
		// more; tank 2 then starts with 3 lives.
		Play.Do("click BuyClick");
		Assert.Equal(1500, PlayerPrefs.GetInt("myDollars"));
		Assert.Equal(1, PlayerPrefs.GetInt("isCar2HaveBuyed"));
		Assert.False(Change.isLock || Play.Shown("Lock2") || Play.Shown("LockTank"));
		Play.Do("click BuyClick");
		Assert.Equal(1500, PlayerPrefs.GetInt("myDollars"));
		Play.Do("click PlayClick", "run 0.1");
		Assert.Equal(3, Show.life);
	}

	[Fact]
	public void EachTankHasItsLivesAndEachGameStartsAtZero()
	{
		Play.Start("testDemo");
		// Tank 6 marked bought starts with 8 lives, and starting a game resets the score and
		// obstacle count set beforehand to 0.
		PlayerPrefs.SetInt("isCar6HaveBuyed", 1);
		Show.score = 50;
		ObstacleLife.obstacles = 3;
		Play.Do("run 0.1", "click Left", "click PlayClick", "run 0.1");
		Assert.Equal(8, Show.life);
		Assert.Equal(0, Show.score);
		Assert.Equal(0, ObstacleLife.obstacles);
	}

	static int Life(Transform prefab, string tag)
	{
		GameObject o = Play.Ahead(prefab, 5000);
		if (tag != null)
			o.tag = tag;
		Host.Step(1 / 60f);
		return o.GetComponent<ObstacleLife>().life;
	}

	[Fact]
	public void AnObstaclesLifeFollowsItsTagTheTankAndTheLap()
	{
		Play.Game();
		Enemys e = Play.One<Enemys>();
		// With tank 3 chosen and addLife at 3 the lives below follow; switching tank 3 off raises
		// the same qiyoutong1's life from 5 to 7.
		Change.isTank1 = false;
		Change.isTank3 = true;
		Map2.addLife = 3;
		Assert.Equal(10, Life(e.qiyoutong1, "chexiang"));
		Assert.Equal(1000, Life(e.dici1, null));
		Assert.Equal(6, Life(e.bigyoutong, null));
		Assert.Equal(5, Life(e.qiyoutong1, null));
		Change.isTank3 = false;
		Assert.Equal(7, Life(e.qiyoutong1, null));
	}

	[Fact]
	public void ABulletTakesOneLifeAndACrashWithinTwoSecondsOfTheLastCostsNothing()
	{
		Play.Game();
		Enemys e = Play.One<Enemys>();
		ObstacleLife target = Play.Ahead(e.qiyoutong1, 200).GetComponent<ObstacleLife>();
		// A 0.1 s touch and 0.5 s for the shot to land must leave the target at 5.
		Play.Do("touch 700 400", "run 0.1", "release", "run 0.5");
		Assert.Equal(5, target.life);
		Object.Destroy(target.gameObject);

		// The first crash takes 5 to 4; a crash 1.5 to 1.7 s after the kill flag clears costs
		// nothing, and one 2.2 to 2.4 s after costs a life.
		Show.life = 5;
		Play.Ahead(e.qiyoutong1, 60);
		Assert.True(Play.Until(() => Show.life == 4, 5));
		Assert.True(Play.Until(() => !ObstacleLife.isKilled, 1));
		Play.Do("run 1.5");
		Play.Ahead(e.qiyoutong1, 0);
		Play.Do("run 0.2");
		Assert.Equal(4, Show.life);
		Play.Do("run 0.5");
		Play.Ahead(e.qiyoutong1, 0);
		Play.Do("run 0.2");
		Assert.Equal(3, Show.life);
	}

	[Fact]
	public void TheMissileSparesTheDroppingContainerAndTheBrokenBridge()
	{
		Play.Game();
		Assert.True(Play.Until(() => Play.Shown("MissileClick"), 16));
		// Three qiyoutong1 400 ahead, moved 40 aside; the missile must destroy only the untagged
		// one, sparing the jizhuangxiangdrop and polublock tags.
		GameObject[] hit = Enumerable.Range(0, 3).Select(i => Play.Ahead(Play.One<Enemys>().qiyoutong1, 400)).ToArray();
		foreach (GameObject o in hit)
			o.transform.position = o.transform.position + new Vector3(40, 0, 0);
		hit[1].tag = "jizhuangxiangdrop";
		hit[2].tag = "polublock";
		Play.Do("click MissileClick", "run 0.5");
		Assert.Equal(new[] { false, true, true }, hit.Select(o => (bool)o));
	}

	[Fact]
	public void PedestriansFlyOffDoorsFallWholeAndWallsStopBullets()
	{
		Play.Game();
		Map2 map = Play.One<Map2>();
		// A door 100 ahead must go as one object counted as one obstacle, and no bullet may get 10
		// past the wall of an oldtemple_kaichang 250 ahead.
		GameObject door = Play.Ahead(map.trainLand_enemy.GetComponent<TrainLandEnemy>().mumen, 100);
		Transform wall = Play.Ahead(map.oldtemple_kaichang, 250).transform.FindChild("wall");
		Play.Do("touch 700 400");
		Assert.True(Play.Until(() => !door, 1.5f));
		Assert.False(door.transform.FindChild("door"));
		Assert.Equal(1, ObstacleLife.obstacles);
		Play.Do("run 0.3", "release", "run 1");
		Assert.DoesNotContain(Object.FindObjectsOfType<Rigidbody>(), b => b.name == "bullet(Clone)" && b.transform.position.z > wall.position.z + 10);

		Enemys e = Play.One<Enemys>();
		// femalteam 40 ahead costs no life: its pelvis must become a non-kinematic body moving
		// forward with the team's BoxCollider off, and enemy4 must stop animating and rise above
		// the y 3 it was placed at.
		GameObject team = Play.Ahead(e.femalteam, 40), zombie = Play.Ahead(map.oldtemple_guanzi.GetComponent<OldTempleEnemy>().enemy4, 120);
		Play.Do("run 3");
		Rigidbody pelvis = team.transform.FindChild("pelvis").GetComponent<Rigidbody>();
		Assert.False(pelvis.isKinematic || team.GetComponent<BoxCollider>().enabled);
		Assert.True(pelvis.velocity.z > 0);
		Assert.Equal(2, ObstacleLife.obstacles);
		Assert.Equal(2, Show.life);
		Assert.False(zombie.GetComponent<Animation>().isPlaying);
		Assert.True(zombie.transform.position.y > 3);
	}

	[Fact]
	public void Map2LaysTheFiveZonesInOrderAndEachLapRaisesTheStakesUpToTheirCaps()
	{
		Play.Game();
		Play.Car.GetComponent<BoxCollider>().enabled = false;
		Transform[] sections = Play.One<Map2>().map_arr;
		// 111 names: kaichang, 18 forest, guochang, 19 oldtemple, guochang, kaichang, 8 forest,
		// guochang2, 39 bridge, BridgeEnd, 19 trainLand, guochang, kaichang.
		string lap = "kaichang " + Play.Repeat("forest_", 18) + " Forest_guochang " + Play.Repeat("oldtemple_", 19) + " OldTemple_guochang kaichang "
			+ Play.Repeat("forest_", 8) + " Forest_guochang2 " + Play.Repeat("bridge", 39) + " BridgeEnd " + Play.Repeat("trainLand_", 19) + " TrainLand_guochang kaichang";
		Assert.Equal(lap, Play.Zones(Play.Lay(sections, 111)));
		Assert.Equal(400, Enemys.distance1);
		// Lay counts map_arr's current names first, so a target of 40 lays only 40 minus its
		// length more.
		Play.Lay(sections, 40);
		Assert.Equal(new[] { 420f, 320, 150, 1 }, new[] { Enemys.distance1, Enemys.distance2, UserMove.nSpeed, Map2.addLife });
		Enemys.distance1 = 600;
		Enemys.distance2 = 500;
		UserMove.nSpeed = 200;
		Map2.addLife = 12;
		// Stakes set to these values must not change while sections are laid until 130 names are
		// recorded.
		Play.Lay(sections, 130);
		Assert.Equal(new[] { 600f, 500, 200, 12 }, new[] { Enemys.distance1, Enemys.distance2, UserMove.nSpeed, Map2.addLife });
	}
}
