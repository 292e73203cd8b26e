using System;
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
		if (base.gameObject.tag == "jizhuangxiang" || base.gameObject.tag == "jizhuangxiangdrop" || base.gameObject.tag == "chexiang" || base.gameObject.tag == "bigshizhu")
		{
			this.life = 30 / this.attackForce;
		}
		else if (base.gameObject.tag == "dici" || base.gameObject.tag == "polublock")
		{
			this.life = 1000;
		}
		else if (base.gameObject.tag == "bigenemy")
		{
			this.life = (14 + 2 * Map2.addLife) / this.attackForce;
		}
		else
		{
			this.life = (12 + Map2.addLife) / this.attackForce;
		}
		this.startLife = (float)this.life;
	}

	private void Update()
	{
		if (GameObject.FindWithTag("Player").transform.position.z > base.transform.position.z)
		{
			ObstacleLife.isBloodPanelShow = false;
		}
		if (GameObject.FindWithTag("Player").transform.position.z > base.transform.position.z + 50f)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Shoot.isDistroyAll)
		{
			if (Mathf.Abs(base.transform.position.z - Shoot.z) < 1000f && base.gameObject.tag != "jizhuangxiangdrop" && base.gameObject.tag != "polublock")
			{
				UnityEngine.Object.Destroy(base.gameObject);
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
			UnityEngine.Object.Destroy(collider.gameObject);
		}
		if (collider.gameObject.name == "bullet(Clone)")
		{
			UnityEngine.Object.Destroy(collider.gameObject);
			if (this.life > 0 && !ObstacleLife.isKilled)
			{
				this.life--;
				this.hits++;
				ObstacleLife.bloodproportion = 1f - (float)this.hits / this.startLife;
			}
			if (this.life < 1)
			{
				ObstacleLife.bloodproportion = 0f;
				ObstacleLife.isBloodPanelShow = false;
				ObstacleLife.bloodproportion = 1f;
				ObstacleLife.obstacles++;
				Show.score += 10f;
				UnityEngine.Object.Instantiate(this.explore, base.transform.position, Quaternion.identity);
				UnityEngine.Object.Instantiate(this.coin, new Vector3(base.transform.position.x, 5f, base.transform.position.z), Quaternion.Euler(0f, 180f, 0f));
				if (base.gameObject.tag == "mumen")
				{
					base.gameObject.SendMessageUpwards("Ruin");
					SmoothFollow.isSwitter = true;
				}
				else
				{
					UnityEngine.Object.Destroy(base.gameObject);
				}
				if (base.gameObject.tag == "chexiang" || base.gameObject.tag == "jizhuangxiang")
				{
					SmoothFollow.isSwitter = true;
				}
				this.isDestroy = true;
			}
		}
		if (collider.tag == "PlayerCollider")
		{
			if (Show.life > 1 && !this.isDestroy)
			{
				if (Time.time > ObstacleLife.interval + 2f)
				{
					if (base.gameObject.tag == "polublock")
					{
						ObstacleLife.isDrop = true;
					}
					SmoothFollow.isSwitter = true;
					Show.life--;
					ObstacleLife.isBloodPanelShow = false;
					ObstacleLife.isKilled = true;
					UserMove.speed = 0f;
					ObstacleLife.interval = Time.time + 100f;
					AnimationManager.instance.Dead();
					UnityEngine.Object.Instantiate(this.explore1, GameObject.Find("Player").transform.position + new Vector3(0f, 5f, 5f), Quaternion.identity);
					if (base.gameObject.tag == "jizhuangxiang" || base.gameObject.tag == "chexiang" || base.gameObject.tag == "dici" || base.gameObject.tag == "bigshizhu" || base.gameObject.tag == "polublock")
					{
						return;
					}
					if (base.gameObject.tag == "mumen")
					{
						base.gameObject.SendMessageUpwards("Ruin");
					}
					else
					{
						UnityEngine.Object.Destroy(base.gameObject);
					}
				}
			}
			else if (Show.life <= 1 && !this.isDestroy && Time.time > ObstacleLife.interval + 2f)
			{
				ObstacleLife.isBloodPanelShow = false;
				ObstacleLife.isDead = true;
				RankAlgorithm.instance.Rank();
				MyDollarAlgorithm.instance.CalculateMydollar();
				UnityEngine.Object.Instantiate(this.explore1, GameObject.Find("Player").transform.position + new Vector3(0f, 5f, 5f), Quaternion.identity);
				SmoothFollow.isSwitter = true;
				Show.life--;
				ObstacleLife.isKilled = true;
				UserMove.speed = 0f;
				ObstacleLife.interval = Time.time + 100f;
				GameObject.Find("Player/User/car_01/car_01").SetActiveRecursively(false);
				GameObject.Find("Player/User/car_02/car_02").SetActiveRecursively(false);
				AnimationManager.instance.LoadAccount();
				if (base.gameObject.tag == "jizhuangxiang" || base.gameObject.tag == "chexiang" || base.gameObject.tag == "dici" || base.gameObject.tag == "bigshizhu" || base.gameObject.tag == "polublock")
				{
					return;
				}
				if (base.gameObject.tag == "mumen")
				{
					base.gameObject.SendMessageUpwards("Ruin");
				}
				else
				{
					UnityEngine.Object.Destroy(base.gameObject);
				}
			}
		}
	}
}
