/*
 * Gives each obstacle a hit count from its tag, the selected tank and Map2.addLife, and handles
 * bullet hits and player collisions. Bullet hits lower life and publish the remaining fraction in
 * statics for a health display. At zero, the obstacle explodes, drops a coin and scores 10.
 * Touching the player costs one Show.life, or on the last life it ranks the run, banks gold and
 * loads the account screen. The static interval and isKilled block further damage for all
 * obstacles after a crash.
 */
using UnityEngine;

public class ObstacleLife : MonoBehaviour
{
	public int life;

	public Transform explore;

	public Transform explore1;

	public Transform coin;

	public static float interval = 0f;

	private Rigidbody clone;

	public static bool isKilled;

	private bool isDestroy;

	public static bool isDead;

	public static int obstacles;

	private int attackForce;

	public static float bloodproportion;

	private float startLife;

	private int hits;

	public static bool isBloodPanelShow;

	public static bool isDrop;

	private void Start()
	{
		// attackForce is 2 to 6, taken from the first Change flag that is set, or 2 if none is. It
		// divides every life below except the fixed 1000.
		if (Change.isTank2)
		{
			this.attackForce = 2;
		}
		else if (Change.isTank3)
		{
			this.attackForce = 3;
		}
		else if (Change.isTank4)
		{
			this.attackForce = 4;
		}
		else if (Change.isTank5)
		{
			this.attackForce = 5;
		}
		else if (Change.isTank6)
		{
			this.attackForce = 6;
		}
		else
		{
			this.attackForce = 2;
		}
		if (gameObject.tag == "jizhuangxiang" || gameObject.tag == "jizhuangxiangdrop" || gameObject.tag == "chexiang" || gameObject.tag == "bigshizhu")
		{
			// Integer division, e.g. attackForce 4 gives 30 / 4 = 7 hits.
			this.life = 30 / this.attackForce;
		}
		else if (gameObject.tag == "dici" || gameObject.tag == "polublock")
		{
			this.life = 1000;
		}
		else if (gameObject.tag == "bigenemy")
		{
			this.life = (14 + 2 * Map2.addLife) / this.attackForce;
		}
		else
		{
			this.life = (12 + Map2.addLife) / this.attackForce;
		}
		this.startLife = this.life;
	}

	private void Update()
	{
		// Hides the health display once the player is past this obstacle, and removes the obstacle
		// when it is 50 units behind the player.
		if (GameObject.FindWithTag("Player").transform.position.z > transform.position.z)
		{
			ObstacleLife.isBloodPanelShow = false;
		}
		if (GameObject.FindWithTag("Player").transform.position.z > transform.position.z + 50f)
		{
			Destroy(gameObject);
		}
		if (Shoot.isDistroyAll)
		{
			// During a blast, obstacles within 1000 units of Shoot.z are removed except
			// jizhuangxiangdrop and polublock. The shared flag is cleared 0.35 s after
			// Shoot.boomInterval.
			if (Mathf.Abs(transform.position.z - Shoot.z) < 1000f && gameObject.tag != "jizhuangxiangdrop" && gameObject.tag != "polublock")
			{
				Destroy(gameObject);
				ObstacleLife.isBloodPanelShow = false;
			}
			if (Time.time > Shoot.boomInterval + 0.35f)
			{
				Shoot.isDistroyAll = false;
			}
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
		ObstacleLife.isBloodPanelShow = true;
		if (collider.gameObject.name == "bulletw(Clone)")
		{
			Destroy(collider.gameObject);
		}
		if (collider.gameObject.name == "bullet(Clone)")
		{
			Destroy(collider.gameObject);
			// No damage is taken once a crash has set isKilled. startLife is a float, so startLife
			// 6 and hits 2 give 1 - 2/6 ≈ 0.67, not an integer zero.
			if (this.life > 0 && !ObstacleLife.isKilled)
			{
				this.life--;
				this.hits++;
				ObstacleLife.bloodproportion = 1f - this.hits / this.startLife;
			}
			if (this.life < 1)
			{
				ObstacleLife.bloodproportion = 0f;
				ObstacleLife.isBloodPanelShow = false;
				ObstacleLife.bloodproportion = 1f;
				ObstacleLife.obstacles++;
				Show.score += 10f;
				Instantiate(this.explore, transform.position, Quaternion.identity);
				Instantiate(this.coin, new Vector3(transform.position.x, 5f, transform.position.z), Quaternion.Euler(0f, 180f, 0f));
				// mumen sends Ruin to itself and its ancestors instead of destroying itself.
				if (gameObject.tag == "mumen")
				{
					gameObject.SendMessageUpwards("Ruin");
					SmoothFollow.isShake = true;
				}
				else
				{
					Destroy(gameObject);
				}
				if (gameObject.tag == "chexiang" || gameObject.tag == "jizhuangxiang")
				{
					SmoothFollow.isShake = true;
				}
				// Stops a player contact after the kill from costing a life.
				this.isDestroy = true;
			}
		}
		if (collider.tag == "PlayerCollider")
		{
			if (Show.life > 1 && !this.isDestroy)
			{
				// interval is static and gets set to Time.time + 100, so after any crash this test
				// fails for every obstacle for 102 s.
				if (Time.time > ObstacleLife.interval + 2f)
				{
					if (gameObject.tag == "polublock")
					{
						ObstacleLife.isDrop = true;
					}
					SmoothFollow.isShake = true;
					Show.life--;
					ObstacleLife.isBloodPanelShow = false;
					ObstacleLife.isKilled = true;
					UserMove.speed = 0f;
					ObstacleLife.interval = Time.time + 100f;
					AnimationManager.instance.Dead();
					Instantiate(this.explore1, GameObject.Find("Player").transform.position + new Vector3(0f, 5f, 5f), Quaternion.identity);
					// These tags stay in place after a crash; the others are removed.
					if (gameObject.tag == "jizhuangxiang" || gameObject.tag == "chexiang" || gameObject.tag == "dici" || gameObject.tag == "bigshizhu" || gameObject.tag == "polublock")
					{
						return;
					}
					if (gameObject.tag == "mumen")
					{
						gameObject.SendMessageUpwards("Ruin");
					}
					else
					{
						Destroy(gameObject);
					}
				}
			}
			else if (Show.life <= 1 && !this.isDestroy && Time.time > ObstacleLife.interval + 2f)
			{
				ObstacleLife.isBloodPanelShow = false;
				ObstacleLife.isDead = true;
				RankAlgorithm.instance.Rank();
				MyDollarAlgorithm.instance.CalculateMydollar();
				Instantiate(this.explore1, GameObject.Find("Player").transform.position + new Vector3(0f, 5f, 5f), Quaternion.identity);
				SmoothFollow.isShake = true;
				Show.life--;
				ObstacleLife.isKilled = true;
				UserMove.speed = 0f;
				ObstacleLife.interval = Time.time + 100f;
				GameObject.Find("Player/User/car_01/car_01").SetActiveRecursively(false);
				GameObject.Find("Player/User/car_02/car_02").SetActiveRecursively(false);
				AnimationManager.instance.LoadAccount();
				if (gameObject.tag == "jizhuangxiang" || gameObject.tag == "chexiang" || gameObject.tag == "dici" || gameObject.tag == "bigshizhu" || gameObject.tag == "polublock")
				{
					return;
				}
				if (gameObject.tag == "mumen")
				{
					gameObject.SendMessageUpwards("Ruin");
				}
				else
				{
					Destroy(gameObject);
				}
			}
		}
	}
}
