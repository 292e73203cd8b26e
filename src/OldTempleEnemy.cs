/*
 * When a segment carrying this script starts, it places one enemy or jump ahead of it along z.
 * Each of the five choices has a 1/5 chance. An enemy uses its base prefab 1/3 of the time with a
 * narrower offset range, or its w prefab 2/3 of the time with a wider range.
 */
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
		int enemyType = Random.Range(1, 6);
		if (enemyType == 1)
		{
			int variant = Random.Range(1, 4);
			if (variant == 1)
			{
				// Integer Random.Range excludes the max, so this offset is 30 to 94 units.
				Instantiate(this.guanzi1, transform.position + new Vector3(0f, 0f, Random.Range(30, 95)), Quaternion.Euler(0f, 0f, 0f));
			}
			else
			{
				Instantiate(this.guanzi1w, transform.position + new Vector3(0f, 0f, Random.Range(30, 200)), Quaternion.Euler(0f, 0f, 0f));
			}
		}
		else if (enemyType == 2)
		{
			int variant = Random.Range(1, 4);
			if (variant == 1)
			{
				Instantiate(this.guanzi2, transform.position + new Vector3(0f, 0f, Random.Range(33, 86)), Quaternion.Euler(0f, 0f, 0f));
			}
			else
			{
				Instantiate(this.guanzi2w, transform.position + new Vector3(0f, 0f, Random.Range(33, 215)), Quaternion.Euler(0f, 0f, 0f));
			}
		}
		else if (enemyType == 3)
		{
			int variant = Random.Range(1, 4);
			if (variant == 1)
			{
				Instantiate(this.enemy3, transform.position + new Vector3(0f, 0f, Random.Range(67, 120)), Quaternion.Euler(0f, 0f, 0f));
			}
			else
			{
				Instantiate(this.enemy3w, transform.position + new Vector3(0f, 0f, Random.Range(30, 220)), Quaternion.Euler(0f, 0f, 0f));
			}
		}
		else if (enemyType == 4)
		{
			int variant = Random.Range(1, 4);
			if (variant == 1)
			{
				Instantiate(this.enemy4, transform.position + new Vector3(0f, 0f, Random.Range(30, 78)), Quaternion.Euler(0f, 0f, 0f));
			}
			else
			{
				Instantiate(this.enemy4w, transform.position + new Vector3(0f, 0f, Random.Range(30, 220)), Quaternion.Euler(0f, 0f, 0f));
			}
		}
		else
		{
			// The float overload includes both ends, giving 73 to 116 units ahead and 7 units up.
			Instantiate(this.jump1, transform.position + new Vector3(0f, 7f, Random.Range(73f, 116f)), Quaternion.Euler(0f, 0f, 0f));
		}
	}
}
