using System;
using UnityEngine;

public class OldTempleEnemy : MonoBehaviour
{
	public Transform guanzi1;

	public Transform guanzi1w;

	public Transform guanzi2;

	public Transform guanzi2w;

	public Transform enemy3;

	public Transform enemy3w;

	public Transform enemy4;

	public Transform enemy4w;

	public Transform jump1;

	private void Start()
	{
		int enemyType = UnityEngine.Random.Range(1, 6);
		if (enemyType == 1)
		{
			int variant = UnityEngine.Random.Range(1, 4);
			if (variant == 1)
			{
				UnityEngine.Object.Instantiate(this.guanzi1, base.transform.position + new Vector3(0f, 0f, (float)UnityEngine.Random.Range(30, 95)), Quaternion.Euler(0f, 0f, 0f));
			}
			else
			{
				UnityEngine.Object.Instantiate(this.guanzi1w, base.transform.position + new Vector3(0f, 0f, (float)UnityEngine.Random.Range(30, 200)), Quaternion.Euler(0f, 0f, 0f));
			}
		}
		else if (enemyType == 2)
		{
			int variant = UnityEngine.Random.Range(1, 4);
			if (variant == 1)
			{
				UnityEngine.Object.Instantiate(this.guanzi2, base.transform.position + new Vector3(0f, 0f, (float)UnityEngine.Random.Range(33, 86)), Quaternion.Euler(0f, 0f, 0f));
			}
			else
			{
				UnityEngine.Object.Instantiate(this.guanzi2w, base.transform.position + new Vector3(0f, 0f, (float)UnityEngine.Random.Range(33, 215)), Quaternion.Euler(0f, 0f, 0f));
			}
		}
		else if (enemyType == 3)
		{
			int variant = UnityEngine.Random.Range(1, 4);
			if (variant == 1)
			{
				UnityEngine.Object.Instantiate(this.enemy3, base.transform.position + new Vector3(0f, 0f, (float)UnityEngine.Random.Range(67, 120)), Quaternion.Euler(0f, 0f, 0f));
			}
			else
			{
				UnityEngine.Object.Instantiate(this.enemy3w, base.transform.position + new Vector3(0f, 0f, (float)UnityEngine.Random.Range(30, 220)), Quaternion.Euler(0f, 0f, 0f));
			}
		}
		else if (enemyType == 4)
		{
			int variant = UnityEngine.Random.Range(1, 4);
			if (variant == 1)
			{
				UnityEngine.Object.Instantiate(this.enemy4, base.transform.position + new Vector3(0f, 0f, (float)UnityEngine.Random.Range(30, 78)), Quaternion.Euler(0f, 0f, 0f));
			}
			else
			{
				UnityEngine.Object.Instantiate(this.enemy4w, base.transform.position + new Vector3(0f, 0f, (float)UnityEngine.Random.Range(30, 220)), Quaternion.Euler(0f, 0f, 0f));
			}
		}
		else
		{
			UnityEngine.Object.Instantiate(this.jump1, base.transform.position + new Vector3(0f, 7f, UnityEngine.Random.Range(73f, 116f)), Quaternion.Euler(0f, 0f, 0f));
		}
	}
}
