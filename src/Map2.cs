/*
 * Builds an endless track from prefab segments laid end to end along z. Start fills map_arr with
 * twenty segments. Each Update in which the player passes the fifth segment shifts the array left,
 * appends one segment in the last slot through showmap and may destroy the dropped segment. The
 * static counter n picks each new segment from a 110-step cycle of forest, old temple, forest,
 * bridge and train sections. Each time the cycle restarts, it raises difficulty through statics
 * read by ObstacleLife, Enemys and UserMove.
 */
using UnityEngine;

public class Map2 : MonoBehaviour
{
	/// <summary>
	/// Segment shifted out of slot 0 by the latest advance; destroymap destroys it.
	/// </summary>
	private Transform oldmap;

	public Transform kaichang;

	public Transform forest_red;

	public Transform forest_white;

	public Transform forest_blue;

	public Transform forest_z;

	public Transform forest_youtong;

	public Transform forest_drop;

	public Transform forest_guochang;

	public Transform forest_guochang2;

	public Transform bridgestart;

	public Transform bridge_enemy;

	public Transform bridge_polu;

	public Transform bridge;

	public Transform bridgeend;

	public Transform oldtemple_kaichang;

	public Transform oldtemple_guanzi;

	public Transform oldtemple_shizhu1;

	public Transform oldtemple_shizhu2;

	public Transform oldtemple_guochang;

	public Transform trainLand_kaichang;

	public Transform trainLand_enemy;

	public Transform trainLand_chexiangR;

	public Transform trainLand_chexiangL;

	public Transform trainLand_mumen;

	public Transform trainLand_guochang;

	private bool isinit;

	/// <summary>
	/// Must equal map_arr's length, because the loops, the last-slot index arrlen - 1 and the
	/// section bounds in showmap all scale with it.
	/// </summary>
	private int arrlen = 20;

	public Transform[] map_arr = new Transform[20];

	/// <summary>
	/// Length of one full cycle of the section schedule, so every position n % total from 0 to 109
	/// is assigned a section in showmap.
	/// </summary>
	private int total = 110;

	/// <summary>
	/// Stays the zero vector until showmap first places a segment at cycle position 0.
	/// </summary>
	private Vector3 lapStart;

	/// <summary>
	/// Count of segments placed so far, and it selects the schedule position. Start resets it
	/// because static values outlive a scene reload.
	/// </summary>
	public static int n = 0;

	/// <summary>
	/// Raised once per cycle up to 12. ObstacleLife adds it to new obstacles' life, e.g. a common
	/// obstacle with attackForce 2 gets (12 + 3) / 2 = 7 when addLife is 3.
	/// </summary>
	public static int addLife = 0;

	private bool isNewLap = false;

	private void Start()
	{
		Map2.n = 0;
		// isinit is true only for this call, which switches showmap to building all twenty slots
		// at once.
		this.isinit = true;
		this.showmap();
		this.isinit = false;
	}

	private void Update()
	{
		// Advances at most one segment per frame. Slot 0 leaves the array and slots 1..19 move
		// down, so slots 18 and 19 hold the same segment until showmap overwrites slot 19.
		if (GameObject.FindWithTag("Player").transform.position.z > this.map_arr[4].position.z)
		{
			for (int i = 0; i < this.arrlen; i++)
			{
				if (i == 0)
				{
					this.oldmap = this.map_arr[0];
				}
				else
				{
					this.map_arr[i - 1] = this.map_arr[i];
				}
			}
			this.showmap();
			// The dropped segment is destroyed only when the player is also past the new slot 1.
			if (GameObject.FindWithTag("Player").transform.position.z > this.map_arr[1].position.z)
			{
				this.destroymap();
			}
		}
		// Fires once per cycle, 3 units after the player passes the cycle's first segment; the z
		// != 0 test excludes the unset lapStart. Each cap is checked before adding, so nSpeed at
		// 195 becomes 205 and then stops rising.
		if (GameObject.FindWithTag("Player").transform.position.z > this.lapStart.z + 3f && this.lapStart.z != 0f && this.isNewLap)
		{
			if (Enemys.distance1 < 600f)
			{
				Enemys.distance1 += 20f;
			}
			if (Enemys.distance2 < 500f)
			{
				Enemys.distance2 += 20f;
			}
			if (UserMove.nSpeed < 200f)
			{
				UserMove.nSpeed += 10f;
			}
			if (Map2.addLife < 12)
			{
				Map2.addLife++;
			}
			this.isNewLap = false;
		}
	}

	private void showmap()
	{
		// Initial build: slot 0 is kaichang at the origin, slots 1 to 5 are forest_youtong, slot
		// 19 is forest_guochang, and the rest are rolled. n ends at 20, so the first appended
		// segment is cycle position 20.
		if (this.isinit)
		{
			for (int i = 0; i < this.arrlen; i++)
			{
				if (i == 0)
				{
					this.map_arr[i] = Instantiate(this.kaichang) as Transform;
				}
				else if (i >= 1 && i <= 5)
				{
					this.map_arr[i] = Instantiate(this.forest_youtong) as Transform;
				}
				else if (i == this.arrlen - 1)
				{
					this.map_arr[i] = Instantiate(this.forest_guochang) as Transform;
				}
				else
				{
					// Integer Random.Range excludes the max, giving 1..4. The result is red and
					// white at 1/32 each, blue, z and drop at 1/16 each, and forest_youtong at
					// 3/4.
					int sectionRoll = Random.Range(1, 5);
					if (sectionRoll == 1)
					{
						int variantRoll = Random.Range(1, 5);
						if (variantRoll == 1)
						{
							int colorRoll = Random.Range(1, 3);
							if (colorRoll == 1)
							{
								this.map_arr[i] = Instantiate(this.forest_red) as Transform;
							}
							else
							{
								this.map_arr[i] = Instantiate(this.forest_white) as Transform;
							}
						}
						else if (variantRoll == 2)
						{
							this.map_arr[i] = Instantiate(this.forest_blue) as Transform;
						}
						else if (variantRoll == 3)
						{
							this.map_arr[i] = Instantiate(this.forest_z) as Transform;
						}
						else if (variantRoll == 4)
						{
							this.map_arr[i] = Instantiate(this.forest_drop) as Transform;
						}
					}
					else
					{
						this.map_arr[i] = Instantiate(this.forest_youtong) as Transform;
					}
				}
				if (i == 0)
				{
					this.map_arr[i].position = Vector3.zero;
				}
				else
				{
					// Every prefab needs a child named "end" marking where the next segment
					// begins.
					this.map_arr[i].position = this.map_arr[i - 1].FindChild("end").position;
				}
				Map2.n++;
			}
		}
		else
		{
			// Schedule by n % total: 0 kaichang, 1-18 forest, 19 forest_guochang, 20
			// oldtemple_kaichang, 21-38 temple, 39 oldtemple_guochang, 40 kaichang, 41-48 forest,
			// 49 forest_guochang2, 50 bridgestart, 51-88 bridge pieces, 89 bridgeend, 90
			// trainLand_kaichang, 91-108 train, 109 trainLand_guochang. Exactly one branch matches
			// each position.
			if (Map2.n % this.total == 0)
			{
				this.map_arr[this.arrlen - 1] = Instantiate(this.kaichang) as Transform;
			}
			if (Map2.n % this.total == this.arrlen - 1)
			{
				this.map_arr[this.arrlen - 1] = Instantiate(this.forest_guochang) as Transform;
			}
			if (0 < Map2.n % this.total && Map2.n % this.total < this.arrlen - 1)
			{
				int sectionRoll = Random.Range(1, 5);
				if (sectionRoll == 1)
				{
					int variantRoll = Random.Range(1, 5);
					if (variantRoll == 1)
					{
						int colorRoll = Random.Range(1, 3);
						if (colorRoll == 1)
						{
							this.map_arr[this.arrlen - 1] = Instantiate(this.forest_red) as Transform;
						}
						else
						{
							this.map_arr[this.arrlen - 1] = Instantiate(this.forest_white) as Transform;
						}
					}
					else if (variantRoll == 2)
					{
						this.map_arr[this.arrlen - 1] = Instantiate(this.forest_blue) as Transform;
					}
					else if (variantRoll == 3)
					{
						this.map_arr[this.arrlen - 1] = Instantiate(this.forest_z) as Transform;
					}
					else if (variantRoll == 4)
					{
						this.map_arr[this.arrlen - 1] = Instantiate(this.forest_drop) as Transform;
					}
				}
				else
				{
					this.map_arr[this.arrlen - 1] = Instantiate(this.forest_youtong) as Transform;
				}
			}
			if (Map2.n % this.total == this.arrlen)
			{
				this.map_arr[this.arrlen - 1] = Instantiate(this.oldtemple_kaichang) as Transform;
			}
			if (Map2.n % this.total == 2 * this.arrlen - 1)
			{
				this.map_arr[this.arrlen - 1] = Instantiate(this.oldtemple_guochang) as Transform;
			}
			if (Map2.n % this.total > this.arrlen && Map2.n % this.total < 2 * this.arrlen - 1)
			{
				// Range 1..3: one third is split evenly between the two shizhu pieces, and two
				// thirds is oldtemple_guanzi.
				int templeRoll = Random.Range(1, 4);
				if (templeRoll == 1)
				{
					int pillarRoll = Random.Range(1, 3);
					if (pillarRoll == 1)
					{
						this.map_arr[this.arrlen - 1] = Instantiate(this.oldtemple_shizhu1) as Transform;
					}
					else
					{
						this.map_arr[this.arrlen - 1] = Instantiate(this.oldtemple_shizhu2) as Transform;
					}
				}
				else
				{
					this.map_arr[this.arrlen - 1] = Instantiate(this.oldtemple_guanzi) as Transform;
				}
			}
			if (Map2.n % this.total == 2 * this.arrlen)
			{
				this.map_arr[this.arrlen - 1] = Instantiate(this.kaichang) as Transform;
			}
			if (Map2.n % this.total == 2 * this.arrlen + 9)
			{
				this.map_arr[this.arrlen - 1] = Instantiate(this.forest_guochang2) as Transform;
			}
			if (2 * this.arrlen < Map2.n % this.total && Map2.n % this.total < 2 * this.arrlen + 9)
			{
				int sectionRoll = Random.Range(1, 5);
				if (sectionRoll == 1)
				{
					int variantRoll = Random.Range(1, 5);
					if (variantRoll == 1)
					{
						int colorRoll = Random.Range(1, 3);
						if (colorRoll == 1)
						{
							this.map_arr[this.arrlen - 1] = Instantiate(this.forest_red) as Transform;
						}
						else
						{
							this.map_arr[this.arrlen - 1] = Instantiate(this.forest_white) as Transform;
						}
					}
					else if (variantRoll == 2)
					{
						this.map_arr[this.arrlen - 1] = Instantiate(this.forest_blue) as Transform;
					}
					else if (variantRoll == 3)
					{
						this.map_arr[this.arrlen - 1] = Instantiate(this.forest_z) as Transform;
					}
					else if (variantRoll == 4)
					{
						this.map_arr[this.arrlen - 1] = Instantiate(this.forest_drop) as Transform;
					}
				}
				else
				{
					this.map_arr[this.arrlen - 1] = Instantiate(this.forest_youtong) as Transform;
				}
			}
			if (Map2.n % this.total == 2 * this.arrlen + 10)
			{
				this.map_arr[this.arrlen - 1] = Instantiate(this.bridgestart) as Transform;
			}
			else if (Map2.n % this.total == 2 * this.arrlen + 11)
			{
				this.map_arr[this.arrlen - 1] = Instantiate(this.bridge) as Transform;
			}
			// Positions 52 to 87 alternate by the parity of n, which matches the parity of n %
			// total because total is even. Even gives a plain bridge; odd rolls 1..11, with
			// bridge_polu on 1 and bridge_enemy otherwise.
			if (Map2.n % this.total > 2 * this.arrlen + 11 && Map2.n % this.total < 4 * this.arrlen + 10 - 2)
			{
				if (Map2.n % 2 == 0)
				{
					this.map_arr[this.arrlen - 1] = Instantiate(this.bridge) as Transform;
				}
				else
				{
					int bridgeRoll = Random.Range(1, 12);
					if (bridgeRoll == 1)
					{
						this.map_arr[this.arrlen - 1] = Instantiate(this.bridge_polu) as Transform;
					}
					else
					{
						this.map_arr[this.arrlen - 1] = Instantiate(this.bridge_enemy) as Transform;
					}
				}
			}
			if (Map2.n % this.total == 4 * this.arrlen + 10 - 2)
			{
				this.map_arr[this.arrlen - 1] = Instantiate(this.bridge) as Transform;
			}
			if (Map2.n % this.total == 4 * this.arrlen + 10 - 1)
			{
				this.map_arr[this.arrlen - 1] = Instantiate(this.bridgeend) as Transform;
			}
			if (Map2.n % this.total == 4 * this.arrlen + 10)
			{
				this.map_arr[this.arrlen - 1] = Instantiate(this.trainLand_kaichang) as Transform;
			}
			if (Map2.n % this.total == 5 * this.arrlen + 10 - 1)
			{
				this.map_arr[this.arrlen - 1] = Instantiate(this.trainLand_guochang) as Transform;
			}
			if (Map2.n % this.total > 4 * this.arrlen + 10 && Map2.n % this.total < 5 * this.arrlen + 10 - 1)
			{
				// Range 1..10: chexiang R and L at 1/20 each, mumen at 1/10 and trainLand_enemy at
				// 8/10.
				int trainRoll = Random.Range(1, 11);
				if (trainRoll == 1)
				{
					int sideRoll = Random.Range(1, 3);
					if (sideRoll == 1)
					{
						this.map_arr[this.arrlen - 1] = Instantiate(this.trainLand_chexiangR) as Transform;
					}
					else
					{
						this.map_arr[this.arrlen - 1] = Instantiate(this.trainLand_chexiangL) as Transform;
					}
				}
				else if (trainRoll == 2)
				{
					this.map_arr[this.arrlen - 1] = Instantiate(this.trainLand_mumen) as Transform;
				}
				else
				{
					this.map_arr[this.arrlen - 1] = Instantiate(this.trainLand_enemy) as Transform;
				}
			}
			// After the shift, slot 18 holds the previous last segment, so the new segment
			// attaches to its "end".
			this.map_arr[this.arrlen - 1].position = this.map_arr[this.arrlen - 2].FindChild("end").position;
			// Marks the cycle's opening kaichang as the lap line that Update watches.
			if (Map2.n % this.total == 0)
			{
				this.lapStart = this.map_arr[this.arrlen - 1].position;
				this.isNewLap = true;
			}
			Map2.n++;
		}
	}

	private void destroymap()
	{
		Destroy(this.oldmap.gameObject);
	}
}
