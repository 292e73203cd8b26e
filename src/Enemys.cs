/*
 * Spawns obstacle and team prefabs ahead of the player along the z axis, in a loop of track
 * sections whose ends are read each frame from marker objects found by path. Update derives the
 * next spawn point d and a trigger point m from the player's start z and two step counters. Once
 * the player passes m it calls EnemyInitiate, which runs every section method against the same d.
 * Each section method acts only while d lies in its own range, and advances n1 (400 units) or n2
 * (300 units), moving both d and m forward for the next trigger.
 */
using UnityEngine;

public class Enemys : MonoBehaviour {

		/// <summary>
		/// Looked up by the name Player in Start and dereferenced in both Start and Update, so an
		/// object with that name must exist when Start runs.
		/// </summary>
		private GameObject player;			

		//障碍物产生的距离，第一段路程的间隔长度需一致
		public static float distance1;
		/// <summary>
		/// Z spacing added to d and m per n2 step; Start sets it to 300.
		/// </summary>
		public static float distance2;

		/// <summary>
		/// Prefabs assigned in the Inspector. For most kinds a 1..3 roll picks the plain prefab on
		/// 1 and its w variant on 2 or 3, so the w variant comes up twice as often.
		/// </summary>
		public Transform qiyoutong1;
		public Transform qiyoutong1w;
		public Transform qiyoutong2;
		public Transform qiyoutong2w;
		public Transform qiyoutong3;
		public Transform qiyoutong3w;
		public Transform qiyoutong4;
		public Transform qiyoutong4w;
		public Transform qiyoutong5;
		public Transform qiyoutong5w;
		public Transform qiyoutong6;
		public Transform qiyoutong6w;
		public Transform qiyoutong7;
		public Transform qiyoutong7w;
		public Transform bigyoutong;
		public Transform jump1;
		public Transform jump2;
		public Transform luntai1;
		public Transform luntai1w1;
		public Transform luntai1w2;
		public Transform luntai2;
		public Transform luntai2w1;
		public Transform luntai2w2;
		public Transform luntai3;
		public Transform luntai3w;
		public Transform luntai4;
		public Transform luntai4w;
		public Transform dici1;
		public Transform dici1w1;
		public Transform dici1w2;
		public Transform dici1w3;
		public Transform dici2;
		public Transform dici2w;
		public Transform dici3;
		public Transform dici3w;
		public Transform jingshipai1;
		public Transform jingshipai1w;
		public Transform guanzi1;
		public Transform guanzi1w;
		public Transform guanzi2;
		public Transform guanzi2w;
		public Transform guanzi3;
		public Transform guanzi3w;
		public Transform guanzi4;
		public Transform guanzi4w;
		public Transform bigguanzi;
		public Transform jiutong1;
		public Transform jiutong1w;
		public Transform jiutong2;
		public Transform jiutong2w;
		public Transform jiutong3;
		public Transform jiutong3w;
		public Transform bigjiutong;
		public Transform jiutong4;
		public Transform jump;

		/// <summary>
		/// Team prefabs spawned by the last case of every section's roll, one of the three with
		/// equal chance, always at x = 0, y = 0.
		/// </summary>
		public Transform femalteam;
		public Transform maleteam;
		public Transform hybridteam;

		//第一个场地的检查距离
		public float zz;
		/// <summary>
		/// Player z, refreshed every Update and compared with m and m - 50.
		/// </summary>
		public float z;//物体位置
		/// <summary>
		/// Read once in Start. m is measured from here while d is measured from a fixed 500, so d
		/// always lies 1300 - z0 ahead of m whatever the counters hold.
		/// </summary>
		public float z0;//玩家初始位置
		/// <summary>
		/// Counts 400-unit steps: the three from Start, obstacles placed in a section's first
		/// third, steps skipped while isGuding is set, and empty steps around a section end.
		/// </summary>
		private int n1;//障碍物的生成数量，用于跳转场景的计算
		/// <summary>
		/// Counts 300-unit steps, used for obstacles placed past the first third of a section.
		/// </summary>
		private int n2;//障碍物的生成数量，用于跳转场景的计算

		/// <summary>
		/// These ends start at 1000000 and are replaced each frame by a marker's z while that
		/// marker exists; section methods also write zz into some of them to shut other sections'
		/// ranges.
		/// </summary>
		public float z1;//树林场景的终点
		public float z2;//古庙场景的终点
		public float z12;//树林2场景的终点
		public float z3;//桥场景的终点
		public float z4;//轨道场景的终点

		/// <summary>
		/// m = z0 + (n1 - 2) * 400 + n2 * 300; the player crossing it triggers the next spawn step.
		/// </summary>
		public float m;//应该跳转场景的位置
		/// <summary>
		/// d = 500 + n1 * 400 + n2 * 300, the z at which the next obstacle is placed; it is public
		/// and static, so other code can read it.
		/// </summary>
		public static float d;//物体当前位置

		/// <summary>
		/// While true, the next in-range step places nothing, advances n1 by one and clears the
		/// flag; this class only reads and clears it.
		/// </summary>
		public static bool isGuding;//检验前方是否有固定障碍物
		/// <summary>
		/// True from m - 50 up to m, and set false in the same Update that runs a spawn step.
		/// </summary>
		public static bool isCheck;//检验玩家是否在检查范围内
		/// <summary>
		/// Selects EnemyForest1 while true. EnemyOldtemple sets it false as soon as d falls in the
		/// temple range, and EnemyForest2 is used from then on.
		/// </summary>
		private bool isInitiate;//标记，确定是第一次初始化障碍物（在树林场景）

		void  Start ()
		{
			// zz serves as a far-away z: writing it into a section end makes any range test
			// needing d above that end plus 500 fail.
			zz=1000000000000000000f;
			isInitiate=true;//确定是第一次初始化障碍物（在树林场景）

			// With all ends at 1000000 and no marker found yet, EnemyForest1's test d <= z1 - 300
			// holds for d up to 999700, while later sections need d above 1000500.
			z1=z2=z12=z3=z4=1000000f;

			distance1=400;
			distance2=300;
			player = GameObject.Find("Player");
			z0=player.transform.position.z;
			// Seeds three obstacles at z = 500, 900 and 1300, with x a whole number 0..17 because
			// the int overload of Random.Range excludes the max. n1 ends at 3, so d starts at
			// 1700.
			for (int i =0; i < 3; i++) {
				Object.Instantiate (qiyoutong1, new Vector3 (Random.Range (0, 18), 4.5f, 500 +n1 * distance1), Quaternion.Euler (0, 0, 0));
				n1++;	
			}
		}
			
		void Update ()
		{
			
			// Each marker is looked up by its path under a spawned clone. While a marker isn't
			// found, the last value (1000000, an earlier marker z or zz) stays in place.
			if(GameObject.Find ("Forest_guochang(Clone)/end")!=null)
			z1 =GameObject.Find ("Forest_guochang(Clone)/end").transform.position.z;
			if(GameObject.Find ("OldTemple_guochang(Clone)/end")!=null)
			z2 =GameObject.Find ("OldTemple_guochang(Clone)/end").transform.position.z;
			if(GameObject.Find ("Forest_guochang2(Clone)/end")!=null)
			z12 =GameObject.Find ("Forest_guochang2(Clone)/end").transform.position.z;
			if(GameObject.Find ("BridgeEnd(Clone)/end")!=null)
			z3 =GameObject.Find ("BridgeEnd(Clone)/end").transform.position.z;
			if(GameObject.Find ("TrainLand_guochang(Clone)/end")!=null)
			z4 =GameObject.Find ("TrainLand_guochang(Clone)/end").transform.position.z;
			
			z = player.transform.position.z;
			// Example: z0 = 0, n1 = 3, n2 = 0 gives m = 400 and d = 1700. The player passing z =
			// 400 spawns at 1700, and every step that moves d by 400 or 300 moves m by the same
			// amount.
			m=z0+(n1-2)*distance1+n2*distance2;
			d=500+n1*distance1+n2*distance2;

			//当玩家在距离检查终点50米内时，变为检查状态
			if (z > m-50) {
				isCheck=true;
			}

			//当玩家超过检查终点时，变为未检查状态并检查
			if (z > m) {
				// When z passes m both tests hold in one frame, so isCheck ends false here. After
				// EnemyInitiate moves m forward, later frames start again from the m - 50 test.
				isCheck=false;
				// If no section method changes n1 or n2, m stays put and this call repeats on
				// every frame while z > m.
				EnemyInitiate();  
			}					
		}
		/// <summary>
		/// Runs one spawn step: the first-section method chosen by isInitiate, then the other four
		/// section methods in order. None of them reassigns d, so each tests the value Update
		/// computed. Their ranges run end to end along z, each from the previous end plus 500 to
		/// its own end minus 300. EnemyForest1 is the exception, with no lower bound.
		/// </summary>
		private void EnemyInitiate(){
			
			if (isInitiate) {
				//如果是第一次进入第一个场地，初始化障碍物
				EnemyForest1();
			} else {
				//反之，继续初始化
				EnemyForest2();
			}
			//初始化后面每一个场地的障碍物
			EnemyOldtemple();
			// Order matters for the zz writes, because a later method in the same call sees them.
			// EnemyForest2 writing zz into z3 is already seen by EnemyBridge and EnemyTrainland,
			// and EnemyOldtemple writing zz into z4 is already seen by EnemyTrainland.
			EnmeyForest12();
			EnemyBridge();
			EnemyTrainland();
		}
		//该方法初始化第一个场地的障碍物
		private void EnemyForest1(){
			//判断物体位置是否满足初始化，且在第一段路程
			if (d <= z1-300) {
					//判断前方是否有固定障碍物
						if (!isGuding) {
							//判断物体位置是否是第一次采样		
						if (d < z1/3) {
									//随机数判断生成哪种障碍物
									int t = Random.Range (1, 12);
									//根据随机数产生障碍物
								if (t == 1) {
										//判断障碍物的轨道
										int t3 = Random.Range (1, 4);
										// EnemyForest1 spawns only while d <= z1 - 300. Its outer
										// roll Range(1, 12) gives t from 1 to 11: cases 1 to 10
										// pick an obstacle kind and 11 picks a team. This inner
										// Range(1, 4) gives 1..3.
										if (t3 == 1) {
												// The integer Range(0, 18) puts x on a whole number
												// 0..17. The w variant below uses the float
												// overload, which can return both ends of -13..13.
												Object.Instantiate (qiyoutong1, new Vector3 (Random.Range (0, 18), 4.5f, d), Quaternion.Euler (0, 0, 0));
												// n1 is used because this is the first-third branch
												// (d < z1 / 3), so the next spawn lands 400 further
												// on.
												n1++;
											} else {
												Object.Instantiate (qiyoutong1w, new Vector3 (Random.Range (-13f, 13f), 4.5f, d), Quaternion.Euler (0, 0, 0));
												n1++;
											}
									
									} else if (t == 2) {
										int t4 = Random.Range (1, 4);
										if (t4 == 1) {
												// The plain prefab takes an integer x in -19..3; its
												// w variant sits lower, at y = 2.5.
												Object.Instantiate (qiyoutong2, new Vector3 (Random.Range (-19, 4), 4.5f, d), Quaternion.Euler (0, 0, 0));
												n1++;
											} else {
												Object.Instantiate (qiyoutong2w, new Vector3 (Random.Range (-13f, 13f), 2.5f, d), Quaternion.Euler (0, 0, 0));
												n1++;
											}
									}else if (t == 3) {
										int t8 = Random.Range (1, 4);
										if (t8 == 1) {
												Object.Instantiate (qiyoutong3, new Vector3 (Random.Range (-9.5f, 2f), 7, d), Quaternion.Euler (0, 0, 0));
												n1++;
											
											} else {
												Object.Instantiate (qiyoutong3w, new Vector3 (Random.Range (-9.5f, 2f), 7, d), Quaternion.Euler (0, 0, 0));
												n1++;

											}
									} else if (t == 4) {
										int t5 = Random.Range (1, 4);
										if (t5 == 1) {
												// This kind and its w variant are both turned 180
												// degrees about y.
												Object.Instantiate (qiyoutong4, new Vector3 (Random.Range (-1.5f, 9.5f), 7, d), Quaternion.Euler (0, -180, 0));
												n1++;
											} else {
												Object.Instantiate (qiyoutong4w, new Vector3 (Random.Range (-1.5f, 9.5f), 7, d), Quaternion.Euler (0, -180, 0));
												n1++;
											}
									} else if (t == 5) {
										int t6 = Random.Range (1, 4);
										if (t6 == 1) {
												Object.Instantiate (qiyoutong5, new Vector3 (Random.Range (0f, 1.5f), 7, d), Quaternion.Euler (0, 0, 0));
												n1++;

											} else {
												Object.Instantiate (qiyoutong5w, new Vector3 (Random.Range (0f, 1.5f), 7, d), Quaternion.Euler (0, 0, 0));
												n1++;
											}

									} else if (t == 6) {
										int t7 = Random.Range (1, 4);
										if (t7 == 1) {
												Object.Instantiate (qiyoutong6, new Vector3 (Random.Range (0.5f, 2.5f), 0, d), Quaternion.Euler (0, 0, 0));
												n1++;
											} else {
												Object.Instantiate (qiyoutong6w, new Vector3 (Random.Range (0.5f, 2.5f), 0, d), Quaternion.Euler (0, 0, 0));
												n1++;
											}
									} else if (t == 7) {
										// Cases 7 to 10 have no variant roll: each places one
										// fixed prefab.
										Object.Instantiate (qiyoutong7, new Vector3 (0, 6.7f, d), Quaternion.Euler (0, 0, 0));
										n1++;
									} else if (t == 8) {
										Object.Instantiate (jump1, new Vector3 (0, 7, d), Quaternion.Euler (0, 0, 0));
										n1++;
									} else if (t == 9) {
										Object.Instantiate (jump2, new Vector3 (0, 7, d), Quaternion.Euler (0, 0, 0));
										n1++;
									} else if (t == 10) {
										// Integer x in -10..9 and a raised y of 14.5 for this
										// large prefab.
										Object.Instantiate (bigyoutong, new Vector3 (Random.Range(-10,10), 14.5f, d), Quaternion.Euler (0, 0, 0));
										n1++;
									} else{
										// Case 11: one of the three team prefabs with chance 1/3
										// each; the step is counted once after the choice.
										int t9 = Random.Range(1,4);
										if(t9==1){
											Object.Instantiate(femalteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
										}else if(t9==2){
											Object.Instantiate(maleteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
										}else{
											Object.Instantiate(hybridteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
										}				
										n1++;
										}
								}else{
									// Reached when d >= z1 / 3, measured from z 0 rather than from
									// the player's start. It offers the same choices counted in
									// n2, so spacing drops to 300. Example with z1 = 9000: d goes
									// 1700, 2100, 2500, 2900, 3300 in 400 steps, then 3600, 3900
									// and so on in 300 steps until d passes 8700.
									int t=Random.Range(1,12);
									if (t == 1) {
										int t3 = Random.Range (1, 4);
										if (t3 == 1) {
											Object.Instantiate (qiyoutong1, new Vector3 (Random.Range (0, 18), 4.5f, d), Quaternion.Euler (0, 0, 0));
											n2++;
										} else {
											Object.Instantiate (qiyoutong1w, new Vector3 (Random.Range (-13f, 13f), 4.5f, d), Quaternion.Euler (0, 0, 0));
											n2++;
										}
									} else if (t == 2) {
										int t4 = Random.Range (1, 4);
										if (t4 == 1) {
											Object.Instantiate (qiyoutong2, new Vector3 (Random.Range (-19, 4), 4.5f, d), Quaternion.Euler (0, 0, 0));
											n2++;
										} else {
											Object.Instantiate (qiyoutong2w, new Vector3 (Random.Range (-13f, 13f), 2.5f, d), Quaternion.Euler (0, 0, 0));
											n2++;
										}
									}else if (t == 3) {
										int t8 = Random.Range (1, 4);
										if (t8 == 1) {
											Object.Instantiate (qiyoutong3, new Vector3 (Random.Range (-9.5f, 2f), 7, d), Quaternion.Euler (0, 0, 0));
											n2++;
											
										} else {
											Object.Instantiate (qiyoutong3w, new Vector3 (Random.Range (-9.5f, 2f), 7, d), Quaternion.Euler (0, 0, 0));
											n2++;
											
										}
									} else if (t == 4) {
										int t5 = Random.Range (1, 4);
										if (t5 == 1) {
											Object.Instantiate (qiyoutong4, new Vector3 (Random.Range (-1.5f, 9.5f), 7, d), Quaternion.Euler (0, -180, 0));
											n2++;
										} else {
											Object.Instantiate (qiyoutong4w, new Vector3 (Random.Range (-1.5f, 9.5f), 7, d), Quaternion.Euler (0, -180, 0));
											n2++;
										}
									} else if (t == 5) {
										int t6 = Random.Range (1, 4);
										if (t6 == 1) {
											Object.Instantiate (qiyoutong5, new Vector3 (Random.Range (0f, 1.5f), 7, d), Quaternion.Euler (0, 0, 0));
											n2++;
											
										} else {
											Object.Instantiate (qiyoutong5w, new Vector3 (Random.Range (0f, 1.5f), 7, d), Quaternion.Euler (0, 0, 0));
											n2++;
										}
										
									} else if (t == 6) {
										int t7 = Random.Range (1, 4);
										if (t7 == 1) {
											Object.Instantiate (qiyoutong6, new Vector3 (Random.Range (0.5f, 2.5f), 0, d), Quaternion.Euler (0, 0, 0));
											n2++;
										} else {
											Object.Instantiate (qiyoutong6w, new Vector3 (Random.Range (0.5f, 2.5f), 0, d), Quaternion.Euler (0, 0, 0));
											n2++;
										}
									} else if (t == 7) {
										Object.Instantiate (qiyoutong7, new Vector3 (0, 6.7f, d), Quaternion.Euler (0, 0, 0));
										n2++;
									} else if (t == 8) {
										Object.Instantiate (jump1, new Vector3 (0, 7, d), Quaternion.Euler (0, 0, 0));
										n2++;
									} else if (t == 9) {
										Object.Instantiate (jump2, new Vector3 (0, 7, d), Quaternion.Euler (0, 0, 0));
										n2++;
									} else if (t == 10) {
										Object.Instantiate (bigyoutong, new Vector3 (Random.Range(-10,10), 14.5f, d), Quaternion.Euler (0, 0, 0));
										n2++;
									} else{
										int t9 = Random.Range(1,4);
										if(t9==1){
											Object.Instantiate(femalteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
										}else if(t9==2){
											Object.Instantiate(maleteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
										}else{
											Object.Instantiate(hybridteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
										}		
										n2++;
									}
								}							
						}		
					 else {
						// Skipped step when isGuding was set: nothing is placed at d, the spawn
						// point still moves 400 on, and clearing the flag limits this to one
						// skipped step per request.
						n1++;
						isGuding=false;
					}

				}
		//显示一段空白，产生跳转场景（但中间段不检查跳转情况，所以会有动画）	
				if (d > z1 - 300 && d <= z1 + 500) {
				// Between z1 - 300 and z1 + 500 a trigger only moves d 400 on, leaving an empty
				// stretch around the section end. One or two such steps clear the 800 units: d =
				// z1 - 200 gives z1 + 200 and then z1 + 600.
				n1 += 1;
			}
		}
		//该方法（是第一场地跳转时的初始化方法）初始化第一个场地的障碍物
		private void EnemyForest2(){
			// EnemyForest2 covers the forest section again after the train section, from z4 + 500
			// to z1 - 300. It draws on the same forest case table as EnemyForest1. The logs print
			// these two ends and the flag on every call.
			Debug.Log(z4+"     "+z1);
			if (d > z4 + 500 && d < z1 - 300) {
				Debug.Log(isGuding);
				// Writing zz into the bridge end shuts EnemyBridge's end step and EnemyTrainland's
				// range, which needs d > z3 + 500, until Update reads the bridge marker again.
				z3 = zz;
				if (!isGuding) {
					// The first third is measured from z4. Example: z4 = 10000 and z1 = 13000 give
					// a range of 10500 to 12700, with 400 spacing while d < 11000 and 300 after.
					if (d < z4 + (z1-z4)/3) {
						int t = Random.Range (1, 12);
						if (t == 1) {
							int t3 = Random.Range (1, 4);
							if (t3 == 1) {
								Object.Instantiate (qiyoutong1, new Vector3 (Random.Range (0, 18), 4.5f, d), Quaternion.Euler (0, 0, 0));
								n1++;
							} else {
								Object.Instantiate (qiyoutong1w, new Vector3 (Random.Range (-13f, 13f), 4.5f, d), Quaternion.Euler (0, 0, 0));
								n1++;
							}


						} else if (t == 2) {
							int t4 = Random.Range (1, 4);
							if (t4 == 1) {
								Object.Instantiate (qiyoutong2, new Vector3 (Random.Range (-19, 4), 4.5f, d), Quaternion.Euler (0, 0, 0));
								n1++;
							} else {
								Object.Instantiate (qiyoutong2w, new Vector3 (Random.Range (-13f, 13f), 2.5f, d), Quaternion.Euler (0, 0, 0));
								n1++;
							}
						}else if (t == 3) {
							int t8 = Random.Range (1, 4);
							if (t8 == 1) {
								Object.Instantiate (qiyoutong3, new Vector3 (Random.Range (-9.5f, 2f), 7, d), Quaternion.Euler (0, 0, 0));
								n1++;
								
							} else {
								Object.Instantiate (qiyoutong3w, new Vector3 (Random.Range (-9.5f, 2f), 7, d), Quaternion.Euler (0, 0, 0));
								n1++;
								
							}
						} else if (t == 4) {
							int t5 = Random.Range (1, 4);
							if (t5 == 1) {
								Object.Instantiate (qiyoutong4, new Vector3 (Random.Range (-1.5f, 9.5f), 7, d), Quaternion.Euler (0, -180, 0));
								n1++;
							} else {
								Object.Instantiate (qiyoutong4w, new Vector3 (Random.Range (-1.5f, 9.5f), 7, d), Quaternion.Euler (0, -180, 0));
								n1++;
							}
						} else if (t == 5) {
							int t6 = Random.Range (1, 4);
							if (t6 == 1) {
								Object.Instantiate (qiyoutong5, new Vector3 (Random.Range (0f, 1.5f), 7, d), Quaternion.Euler (0, 0, 0));
								n1++;
								
							} else {
								Object.Instantiate (qiyoutong5w, new Vector3 (Random.Range (0f, 1.5f), 7, d), Quaternion.Euler (0, 0, 0));
								n1++;
							}
							
						} else if (t == 6) {
							int t7 = Random.Range (1, 4);
							if (t7 == 1) {
								Object.Instantiate (qiyoutong6, new Vector3 (Random.Range (0.5f, 2.5f), 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
							} else {
								Object.Instantiate (qiyoutong6w, new Vector3 (Random.Range (0.5f, 2.5f), 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
							}
						} else if (t == 7) {
							Object.Instantiate (qiyoutong7, new Vector3 (0, 6.7f, d), Quaternion.Euler (0, 0, 0));
							n1++;
						} else if (t == 8) {
							Object.Instantiate (jump1, new Vector3 (0, 7, d), Quaternion.Euler (0, 0, 0));
							n1++;
						} else if (t == 9) {
							Object.Instantiate (jump2, new Vector3 (0, 7, d), Quaternion.Euler (0, 0, 0));
							n1++;
						} else if (t == 10) {
							Object.Instantiate (bigyoutong, new Vector3 (Random.Range(-10,10), 14.5f, d), Quaternion.Euler (0, 0, 0));
							n1++;
						} else{
							int t9 = Random.Range(1,4);
							if(t9==1){
								Object.Instantiate(femalteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}else if(t9==2){
								Object.Instantiate(maleteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}else{
								Object.Instantiate(hybridteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}				
							n1++;
						}
					} else {
						Debug.Log(isGuding);
						// Later two thirds of the range, counted in n2 for 300-unit spacing.
						int t = Random.Range (1, 12);
						if (t == 1) {
							int t3 = Random.Range (1, 4);
							if (t3 == 1) {
								Object.Instantiate (qiyoutong1, new Vector3 (Random.Range (0, 18), 4.5f, d), Quaternion.Euler (0, 0, 0));
								n2++;
							} else {
								Object.Instantiate (qiyoutong1w, new Vector3 (Random.Range (-13f, 13f), 4.5f, d), Quaternion.Euler (0, 0, 0));
								n2++;
							}
							
							
						} else if (t == 2) {
							int t4 = Random.Range (1, 4);
							if (t4 == 1) {
								Object.Instantiate (qiyoutong2, new Vector3 (Random.Range (-19, 4), 4.5f, d), Quaternion.Euler (0, 0, 0));
								n2++;
							} else {
								Object.Instantiate (qiyoutong2w, new Vector3 (Random.Range (-13f, 13f), 2.5f, d), Quaternion.Euler (0, 0, 0));
								n2++;
							}
						}else if (t == 3) {
							int t8 = Random.Range (1, 4);
							if (t8 == 1) {
								Object.Instantiate (qiyoutong3, new Vector3 (Random.Range (-9.5f, 2f), 7, d), Quaternion.Euler (0, 0, 0));
								n2++;
								
							} else {
								Object.Instantiate (qiyoutong3w, new Vector3 (Random.Range (-9.5f, 2f), 7, d), Quaternion.Euler (0, 0, 0));
								n2++;
								
							}
						} else if (t == 4) {
							int t5 = Random.Range (1, 4);
							if (t5 == 1) {
								Object.Instantiate (qiyoutong4, new Vector3 (Random.Range (-1.5f, 9.5f), 7, d), Quaternion.Euler (0, -180, 0));
								n2++;
							} else {
								Object.Instantiate (qiyoutong4w, new Vector3 (Random.Range (-1.5f, 9.5f), 7, d), Quaternion.Euler (0, -180, 0));
								n2++;
							}
						} else if (t == 5) {
							int t6 = Random.Range (1, 4);
							if (t6 == 1) {
								Object.Instantiate (qiyoutong5, new Vector3 (Random.Range (0f, 1.5f), 7, d), Quaternion.Euler (0, 0, 0));
								n2++;
								
							} else {
								Object.Instantiate (qiyoutong5w, new Vector3 (Random.Range (0f, 1.5f), 7, d), Quaternion.Euler (0, 0, 0));
								n2++;
							}
							
						} else if (t == 6) {
							int t7 = Random.Range (1, 4);
							if (t7 == 1) {
								Object.Instantiate (qiyoutong6, new Vector3 (Random.Range (0.5f, 2.5f), 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
							} else {
								Object.Instantiate (qiyoutong6w, new Vector3 (Random.Range (0.5f, 2.5f), 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
							}
						} else if (t == 7) {
							Object.Instantiate (qiyoutong7, new Vector3 (0, 6.7f, d), Quaternion.Euler (0, 0, 0));
							n2++;
						} else if (t == 8) {
							Object.Instantiate (jump1, new Vector3 (0, 7, d), Quaternion.Euler (0, 0, 0));
							n2++;
						} else if (t == 9) {
							Object.Instantiate (jump2, new Vector3 (0, 7, d), Quaternion.Euler (0, 0, 0));
							n2++;
						} else if (t == 10) {
							Object.Instantiate (bigyoutong, new Vector3 (Random.Range(-10,10), 14.5f, d), Quaternion.Euler (0, 0, 0));
							n2++;
						} else{
							int t9 = Random.Range(1,4);
							if(t9==1){
								Object.Instantiate(femalteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}else if(t9==2){
								Object.Instantiate(maleteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}else{
								Object.Instantiate(hybridteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}			
							n2++;
						}
					}

				} else {
					// Skipped step as in EnemyForest1: n1 moves d 400 on and isGuding is cleared.
					n1++;
					isGuding=false;
				}
				
			}
			// Same empty stretch around z1 as in EnemyForest1. Only one of the two forest methods
			// runs per call, so n1 moves just once here.
			if (d > z1 - 300 && d <= z1 + 500) {
				n1 += 1;
			}
		}
		//该方法初始化第二个场地的障碍物
		private void EnmeyForest12(){
			// Second forest range, from the temple end z2 + 500 to z12 - 300, drawing on the
			// forest case table. EnemyBridge writing zz into z2 makes d > z2 + 500 fail and shuts
			// this range.
			if (d > z2 + 500 && d < z12 - 300) {
				if (!isGuding) {
					// The first third is measured from z2: z2 = 5000 and z12 = 8000 give 400
					// spacing while d < 6000.
					if (d < z2 + (z12-z2)/3) {
						int t = Random.Range (1, 12);
						if (t == 1) {
							int t3 = Random.Range (1, 4);
							if (t3 == 1) {
								Object.Instantiate (qiyoutong1, new Vector3 (Random.Range (0, 18), 4.5f, d), Quaternion.Euler (0, 0, 0));
								n1++;
							} else {
								Object.Instantiate (qiyoutong1w, new Vector3 (Random.Range (-13f, 13f), 4.5f, d), Quaternion.Euler (0, 0, 0));
								n1++;
							}


						} else if (t == 2) {
							int t4 = Random.Range (1, 4);
							if (t4 == 1) {
								Object.Instantiate (qiyoutong2, new Vector3 (Random.Range (-19, 4), 4.5f, d), Quaternion.Euler (0, 0, 0));
								n1++;
							} else {
								Object.Instantiate (qiyoutong2w, new Vector3 (Random.Range (-13f, 13f), 2.5f, d), Quaternion.Euler (0, 0, 0));
								n1++;
							}
						}else if (t == 3) {
							int t8 = Random.Range (1, 4);
							if (t8 == 1) {
								Object.Instantiate (qiyoutong3, new Vector3 (Random.Range (-9.5f, 2f), 7, d), Quaternion.Euler (0, 0, 0));
								n1++;
								
							} else {
								Object.Instantiate (qiyoutong3w, new Vector3 (Random.Range (-9.5f, 2f), 7, d), Quaternion.Euler (0, 0, 0));
								n1++;
								
							}
						} else if (t == 4) {
							int t5 = Random.Range (1, 4);
							if (t5 == 1) {
								Object.Instantiate (qiyoutong4, new Vector3 (Random.Range (-1.5f, 9.5f), 7, d), Quaternion.Euler (0, -180, 0));
								n1++;
							} else {
								Object.Instantiate (qiyoutong4w, new Vector3 (Random.Range (-1.5f, 9.5f), 7, d), Quaternion.Euler (0, -180, 0));
								n1++;
							}
						} else if (t == 5) {
							int t6 = Random.Range (1, 4);
							if (t6 == 1) {
								Object.Instantiate (qiyoutong5, new Vector3 (Random.Range (0f, 1.5f), 7, d), Quaternion.Euler (0, 0, 0));
								n1++;
								
							} else {
								Object.Instantiate (qiyoutong5w, new Vector3 (Random.Range (0f, 1.5f), 7, d), Quaternion.Euler (0, 0, 0));
								n1++;
							}
							
						} else if (t == 6) {
							int t7 = Random.Range (1, 4);
							if (t7 == 1) {
								Object.Instantiate (qiyoutong6, new Vector3 (Random.Range (0.5f, 2.5f), 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
							} else {
								Object.Instantiate (qiyoutong6w, new Vector3 (Random.Range (0.5f, 2.5f), 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
							}
						} else if (t == 7) {
							Object.Instantiate (qiyoutong7, new Vector3 (0, 6.7f, d), Quaternion.Euler (0, 0, 0));
							n1++;
						} else if (t == 8) {
							Object.Instantiate (jump1, new Vector3 (0, 7, d), Quaternion.Euler (0, 0, 0));
							n1++;
						} else if (t == 9) {
							Object.Instantiate (jump2, new Vector3 (0, 7, d), Quaternion.Euler (0, 0, 0));
							n1++;
						} else if (t == 10) {
							Object.Instantiate (bigyoutong, new Vector3 (Random.Range(-10,10), 14.5f, d), Quaternion.Euler (0, 0, 0));
							n1++;
						} else{
							int t9 = Random.Range(1,4);
							if(t9==1){
								Object.Instantiate(femalteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}else if(t9==2){
								Object.Instantiate(maleteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}else{
								Object.Instantiate(hybridteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}				
							n1++;
						}
						
					} else {
						
						// Rest of the range, counted in n2.
						int t = Random.Range (1, 12);
						if (t == 1) {
							int t3 = Random.Range (1, 4);
							if (t3 == 1) {
								Object.Instantiate (qiyoutong1, new Vector3 (Random.Range (0, 18), 4.5f, d), Quaternion.Euler (0, 0, 0));
								n2++;
							} else {
								Object.Instantiate (qiyoutong1w, new Vector3 (Random.Range (-13f, 13f), 4.5f, d), Quaternion.Euler (0, 0, 0));
								n2++;
							}
							
							
						} else if (t == 2) {
							int t4 = Random.Range (1, 4);
							if (t4 == 1) {
								Object.Instantiate (qiyoutong2, new Vector3 (Random.Range (-19, 4), 4.5f, d), Quaternion.Euler (0, 0, 0));
								n2++;
							} else {
								Object.Instantiate (qiyoutong2w, new Vector3 (Random.Range (-13f, 13f), 2.5f, d), Quaternion.Euler (0, 0, 0));
								n2++;
							}
						}else if (t == 3) {
							int t8 = Random.Range (1, 4);
							if (t8 == 1) {
								Object.Instantiate (qiyoutong3, new Vector3 (Random.Range (-9.5f, 2f), 7, d), Quaternion.Euler (0, 0, 0));
								n2++;
								
							} else {
								Object.Instantiate (qiyoutong3w, new Vector3 (Random.Range (-9.5f, 2f), 7, d), Quaternion.Euler (0, 0, 0));
								n2++;
								
							}
						} else if (t == 4) {
							int t5 = Random.Range (1, 4);
							if (t5 == 1) {
								Object.Instantiate (qiyoutong4, new Vector3 (Random.Range (-1.5f, 9.5f), 7, d), Quaternion.Euler (0, -180, 0));
								n2++;
							} else {
								Object.Instantiate (qiyoutong4w, new Vector3 (Random.Range (-1.5f, 9.5f), 7, d), Quaternion.Euler (0, -180, 0));
								n2++;
							}
						} else if (t == 5) {
							int t6 = Random.Range (1, 4);
							if (t6 == 1) {
								Object.Instantiate (qiyoutong5, new Vector3 (Random.Range (0f, 1.5f), 7, d), Quaternion.Euler (0, 0, 0));
								n2++;
								
							} else {
								Object.Instantiate (qiyoutong5w, new Vector3 (Random.Range (0f, 1.5f), 7, d), Quaternion.Euler (0, 0, 0));
								n2++;
							}
							
						} else if (t == 6) {
							int t7 = Random.Range (1, 4);
							if (t7 == 1) {
								Object.Instantiate (qiyoutong6, new Vector3 (Random.Range (0.5f, 2.5f), 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
							} else {
								Object.Instantiate (qiyoutong6w, new Vector3 (Random.Range (0.5f, 2.5f), 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
							}
						} else if (t == 7) {
							Object.Instantiate (qiyoutong7, new Vector3 (0, 6.7f, d), Quaternion.Euler (0, 0, 0));
							n2++;
						} else if (t == 8) {
							Object.Instantiate (jump1, new Vector3 (0, 7, d), Quaternion.Euler (0, 0, 0));
							n2++;
						} else if (t == 9) {
							Object.Instantiate (jump2, new Vector3 (0, 7, d), Quaternion.Euler (0, 0, 0));
							n2++;
						} else if (t == 10) {
							Object.Instantiate (bigyoutong, new Vector3 (Random.Range(-10,10), 14.5f, d), Quaternion.Euler (0, 0, 0));
							n2++;
						} else{
							int t9 = Random.Range(1,4);
							if(t9==1){
								Object.Instantiate(femalteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}else if(t9==2){
								Object.Instantiate(maleteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}else{
								Object.Instantiate(hybridteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}			
							n2++;
						}
					}

				} else {
					// Skipped step: n1 moves d 400 on and isGuding is cleared.
					n1++;
					isGuding=false;
				}
				
			}
			// Empty 800-unit stretch around z12, filled by one or two n1 steps. EnemyTrainland
			// writing zz into z12 turns it off.
			if (d > z12 - 300 && d <= z12 + 500) {
				n1 += 1;
			}
		}
		//该方法初始化桥的障碍物
		private void EnemyBridge(){
			
			// Bridge range from z12 + 500 to z3 - 300, with its own prefab set.
			if (d > z12 + 500 && d < z3 - 300) {
				// Writing zz into z1 and z2 shuts the EnemyOldtemple and EnmeyForest12 ranges and
				// the end steps around z1 and z2, until Update reads those markers again.
				z1 = z2=zz;
				if (!isGuding) {
					
					// The first third is measured from z12: z12 = 8000 and z3 = 11000 give 400
					// spacing while d < 9000. Range(1, 10) gives t 1..9, with 8 obstacle kinds and
					// a team on 9.
					if (d < z12 + (z3-z12)/3) {
						int t = Random.Range (1, 10);
						if (t == 1) {
							int t3 = Random.Range (1, 4);
							if (t3 == 1) {
								Object.Instantiate (luntai1, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
							} else {
								// Range(1, 3) gives 1 or 2, choosing between a w variant at x = -8
								// and one at x = 8 turned 180 degrees.
								int t7 = Random.Range (1, 3);
								if (t7 == 1) {
									Object.Instantiate (luntai1w1, new Vector3 (-8, 0, d), Quaternion.Euler (0, 0, 0));
									n1++;
								} else {
									Object.Instantiate (luntai1w2, new Vector3 (8, 0, d), Quaternion.Euler (0, 180, 0));
									n1++;
								}
							}
							
							
						} else if (t == 2) {
							int t4 = Random.Range (1, 4);
							if (t4 == 1) {
								Object.Instantiate (luntai2, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
							} else {
								// Same two-way pick, with both w variants at x = 0 and the second
								// turned 180 degrees.
								int t9 = Random.Range (1, 3);
								if (t9 == 1) {
									Object.Instantiate (luntai2w1, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
									n1++;
								} else {
									Object.Instantiate (luntai2w2, new Vector3 (0, 0, d), Quaternion.Euler (0, 180, 0));
									n1++;
								}
							}
						}else if (t == 3) {
						int t8 = Random.Range (1, 4);
							if (t8 == 1) {
								Object.Instantiate (luntai3, new Vector3 (0, 7, d), Quaternion.Euler (0, 0, 0));
								n1++;
								
							} else {
								Object.Instantiate (luntai3w, new Vector3 (0, 7, d), Quaternion.Euler (0, 0, 0));
								n1++;
								
							}
						} else if (t == 4) {
							int t5 = Random.Range (1, 4);
							if (t5 == 1) {
								Object.Instantiate (luntai4, new Vector3 (-8, 0, d), Quaternion.Euler (0, 180, 0));
								n1++;
							} else {
								// The w variant gets an integer x in -11..10, while the plain
								// prefab sits at x = -8 turned 180 degrees.
								Object.Instantiate (luntai4w, new Vector3 (Random.Range (-11, 11), 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
							}
						} else if (t == 5) {
							int t6 = Random.Range (1, 4);
							if (t6 == 1) {
								Object.Instantiate (dici1, new Vector3 (0, 2.9f, d), Quaternion.Euler (0, 0, 0));
								n1++;
								
							} else {
								// t10 is 1..3, so the three dici1 w variants are equally likely,
								// and each branch counts the step.
								int t10 = Random.Range (1, 4);
								if (t10 == 1) {
									Object.Instantiate (dici1w1, new Vector3 (0, 2.9f, d), Quaternion.Euler (0, 0, 0));
									n1++;
								} else if (t10 == 2) {
									Object.Instantiate (dici1w2, new Vector3 (0, 2.9f, d), Quaternion.Euler (0, 0, 0));
									n1++;
								} else if (t10 == 3) {
									Object.Instantiate (dici1w3, new Vector3 (0, 2.9f, d), Quaternion.Euler (0, 0, 0));
									n1++;
								} 
							}
							
						} else if (t == 6) {
							int t7 = Random.Range (1, 4);
							if (t7 == 1) {
								Object.Instantiate (dici2, new Vector3 (-12, 5, d), Quaternion.Euler (0, 0, 0));
								n1++;
							} else {
								// The w variant is pitched -90 degrees about x at the same spot.
								Object.Instantiate (dici2w, new Vector3 (-12, 5, d), Quaternion.Euler (-90, 0, 0));
								n1++;
							}
						} else if (t == 7) {
							int t8 = Random.Range (1, 4);
							if (t8 == 1) {
								Object.Instantiate (dici3, new Vector3 (5.3f, 5.8f, d), Quaternion.Euler (0, 0, 0));
								n1++;
							} else {
								// The w variant sits at x = 12 instead of 5.3, rotated -90 about x
								// and 180 about y.
								Object.Instantiate (dici3w, new Vector3 (12, 5.8f, d), Quaternion.Euler (-90, 180, 0));
								n1++;
							}
						} else if (t == 8) {
							int t9 = Random.Range (1, 4);
							if (t9 == 1) {
								Object.Instantiate (jingshipai1, new Vector3 (-8, 0, d), Quaternion.Euler (0, 180, 0));
								n1++;
							} else {
								int t10 = Random.Range(1,3);
								if(t10==1){
								Object.Instantiate(jingshipai1w,new Vector3(0,0,d),Quaternion.Euler(-5,180,0));
								n1++;
								}else{
									Object.Instantiate(jingshipai1w,new Vector3(0,0,d),Quaternion.Euler(-5,180,0));
									n1++;
								}

							}
						} else {
						// t == 9: one team prefab, each of the three with chance 1/3.
						int t3 = Random.Range(1,4);
						if(t3==1){
							Object.Instantiate(femalteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
						}else if(t3==2){
							Object.Instantiate(maleteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
						}else{
							Object.Instantiate(hybridteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
						}
						n1++;
						}
					} else {
						
						// Rest of the bridge range, counted in n2 with the same case table.
						int t = Random.Range (1, 10);
						if (t == 1) {
							int t3 = Random.Range (1, 4);
							if (t3 == 1) {
								Object.Instantiate (luntai1, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
							} else {
								int t7 = Random.Range (1, 3);
								if (t7 == 1) {
									Object.Instantiate (luntai1w1, new Vector3 (-8, 0, d), Quaternion.Euler (0, 0, 0));
									n2++;
								} else {
									Object.Instantiate (luntai1w2, new Vector3 (8, 0, d), Quaternion.Euler (0, 180, 0));
									n2++;
								}
							}
							
							
						} else if (t == 2) {
							int t4 = Random.Range (1, 4);
							if (t4 == 1) {
								Object.Instantiate (luntai2, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
							} else {
								int t9 = Random.Range (1, 3);
								if (t9 == 1) {
									Object.Instantiate (luntai2w1, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
									n2++;
								} else {
									Object.Instantiate (luntai2w2, new Vector3 (0, 0, d), Quaternion.Euler (0, 180, 0));
									n2++;
								}
							}
						}else if (t == 3) {
							int t8 = Random.Range (1, 4);
							if (t8 == 1) {
								Object.Instantiate (luntai3, new Vector3 (0, 7, d), Quaternion.Euler (0, 0, 0));
								n2++;
								
							} else {
								Object.Instantiate (luntai3w, new Vector3 (0, 7, d), Quaternion.Euler (0, 0, 0));
								n2++;
								
							}
						} else if (t == 4) {
							int t5 = Random.Range (1, 4);
							if (t5 == 1) {
								Object.Instantiate (luntai4, new Vector3 (-8, 0, d), Quaternion.Euler (0, 180, 0));
								n2++;
							} else {
								Object.Instantiate (luntai4w, new Vector3 (Random.Range (-11, 11), 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
							}
						} else if (t == 5) {
							int t6 = Random.Range (1, 4);
							if (t6 == 1) {
								Object.Instantiate (dici1, new Vector3 (0, 2.9f, d), Quaternion.Euler (0, 0, 0));
								n2++;
								
							} else {
								int t10 = Random.Range (1, 4);
								if (t10 == 1) {
									Object.Instantiate (dici1w1, new Vector3 (0, 2.9f, d), Quaternion.Euler (0, 0, 0));
									n2++;
								} else if (t10 == 2) {
									Object.Instantiate (dici1w2, new Vector3 (0, 2.9f, d), Quaternion.Euler (0, 0, 0));
									n2++;
								} else if (t10 == 3) {
									Object.Instantiate (dici1w3, new Vector3 (0, 2.9f, d), Quaternion.Euler (0, 0, 0));
									n2++;
								} 
								
								
							}
							
						} else if (t == 6) {
							int t7 = Random.Range (1, 4);
							if (t7 == 1) {
								Object.Instantiate (dici2, new Vector3 (-12, 5, d), Quaternion.Euler (0, 0, 0));
								n2++;
							} else {
								Object.Instantiate (dici2w, new Vector3 (-12, 5, d), Quaternion.Euler (-90, 0, 0));
								n2++;
							}
						} else if (t == 7) {
							int t8 = Random.Range (1, 4);
							if (t8 == 1) {
								Object.Instantiate (dici3, new Vector3 (5.3f, 5.8f, d), Quaternion.Euler (0, 0, 0));
								n2++;
							} else {
								Object.Instantiate (dici3w, new Vector3 (12, 5.8f, d), Quaternion.Euler (-90, 180, 0));
								n2++;
							}
						} else if (t == 8) {
							int t9 = Random.Range (1, 4);
							if (t9 == 1) {
								Object.Instantiate (jingshipai1, new Vector3 (-8, 0, d), Quaternion.Euler (0, 180, 0));
								n2++;
							} else {
								Object.Instantiate(jingshipai1w,new Vector3(0,0,d),Quaternion.Euler(-5,180,0));
								n2++;
							}
						} else {
							int t3 = Random.Range(1,4);
							if(t3==1){
								Object.Instantiate(femalteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}else if(t3==2){
								Object.Instantiate(maleteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}else{
								Object.Instantiate(hybridteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}			
							n2++;
						}
					}
					
				} else {
					// Skipped step: n1 moves d 400 on and isGuding is cleared.
					n1++;
					isGuding=false;
				}
				
			}
			// Empty stretch around z3. EnemyForest2 writing zz into z3 earlier in the same call
			// turns it off.
			if (d > z3 - 300 && d <= z3 + 500) {
				n1 += 1;
				
			}
		}
		//该方法初始化古庙的障碍物
		private void EnemyOldtemple(){
			// Temple range from z1 + 500 to z2 - 300. Range(1, 9) gives t 1..8: pipe kinds on 1 to
			// 4, jump1 on 5, bigguanzi on 6, and a team on 7 or 8, so teams come up with chance
			// 1/4.
			if (d > z1 + 500 && d < z2 - 300) {
				// Entering this range writes zz into z4 and clears isInitiate. The z4 write shuts
				// EnemyForest2's range and EnemyTrainland's end step, and clearing isInitiate
				// makes EnemyForest2 replace EnemyForest1 from now on. Both happen even when the
				// step is skipped.
				z4 = zz;
				isInitiate = false;
				if (!isGuding) {
					// The first third is measured from z1: z1 = 13000 and z2 = 16000 give 400
					// spacing while d < 14000.
					if (d < z1 + (z2-z1)/3) {
						int t = Random.Range (1, 9);
						if (t == 1) {
							int t3 = Random.Range (1, 4);
							if (t3 == 1) {
								Object.Instantiate (guanzi1, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
							} else {
								Object.Instantiate (guanzi1w, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
							}
							
							
						} else if (t == 2) {
							int t4 = Random.Range (1, 4);
							if (t4 == 1) {
								Object.Instantiate (guanzi2, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
							} else {
								Object.Instantiate (guanzi2w, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
							}
						}else if (t == 3) {
							int t8 = Random.Range (1, 4);
							if (t8 == 1) {
								Object.Instantiate (guanzi3, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
								
							} else {
								Object.Instantiate (guanzi3w, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
								
							}
						} else if (t == 4) {
							int t5 = Random.Range (1, 4);
							if (t5 == 1) {
								Object.Instantiate (guanzi4, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
							} else {
								Object.Instantiate (guanzi4w, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
							}
						} else if (t == 5) {
							Object.Instantiate (jump1, new Vector3 (0, 7, d), Quaternion.Euler (0, 0, 0));
							n1++;
						} else if (t == 6) {
							// Integer x in -10..9 and y = 15 for this large prefab.
							Object.Instantiate (bigguanzi, new Vector3 (Random.Range(-10,10), 15, d), Quaternion.Euler (0, 0, 0));
							n1++;
						} else{
							int t3 = Random.Range(1,4);
							if(t3==1){
								Object.Instantiate(femalteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}else if(t3==2){
								Object.Instantiate(maleteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}else{
								Object.Instantiate(hybridteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}			
							n1++;
						}
					} else {
						
						// Rest of the temple range, counted in n2.
						int t = Random.Range (1, 9);
						if (t == 1) {
							int t3 = Random.Range (1, 4);
							if (t3 == 1) {
								Object.Instantiate (guanzi1, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
							} else {
								Object.Instantiate (guanzi1w, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
							}
							
							
						} else if (t == 2) {
							int t4 = Random.Range (1, 4);
							if (t4 == 1) {
								Object.Instantiate (guanzi2, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
							} else {
								Object.Instantiate (guanzi2w, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
							}
						}else if (t == 3) {
							int t8 = Random.Range (1, 4);
							if (t8 == 1) {
								Object.Instantiate (guanzi3, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
								
							} else {
								Object.Instantiate (guanzi3w, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
								
							}
						} else if (t == 4) {
							int t5 = Random.Range (1, 4);
							if (t5 == 1) {
								Object.Instantiate (guanzi4, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
							} else {
								Object.Instantiate (guanzi4w, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
							}
						} else if (t == 5) {
							Object.Instantiate (jump1, new Vector3 (0, 7, d), Quaternion.Euler (0, 0, 0));
							n2++;
						} else if (t == 6) {
							Object.Instantiate (bigguanzi, new Vector3 (Random.Range(-10,10), 15, d), Quaternion.Euler (0, 0, 0));
							n2++;
						} else{
							int t3 = Random.Range(1,4);
							if(t3==1){
								Object.Instantiate(femalteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}else if(t3==2){
								Object.Instantiate(maleteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}else{
								Object.Instantiate(hybridteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}			
							n2++;
						}
					}
					
				} else {
					// Skipped step: n1 moves d 400 on and isGuding is cleared.
					n1++;
					isGuding=false;
				}
				
			}
			// Empty stretch around z2, filled by one or two n1 steps. EnemyBridge writing zz into
			// z2 turns it off.
			if (d > z2 - 300 && d <= z2 + 500) {
				n1 += 1;
			}
		}
		//该方法初始化轨道的障碍物
		private void EnemyTrainland(){
			
			// Train range from z3 + 500 to z4 - 300. Range(1, 8) gives t 1..7, with a team on 7.
			if (d > z3 + 500 && d < z4 - 300) {
				// Writing zz into z12 shuts EnemyBridge's range, which needs d > z12 + 500, and
				// EnmeyForest12's end step, until Update reads that marker again.
				z12 = zz;
				if (!isGuding) {
					// The first third is measured from z3: z3 = 11000 and z4 = 14000 give 400
					// spacing while d < 12000.
					if (d < z3 + (z4-z3)/3) {
						int t = Random.Range (1, 8);
						if (t == 1) {
							int t3 = Random.Range (1, 4);
							if (t3 == 1) {
								Object.Instantiate (jiutong1, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
							} else {
								Object.Instantiate (jiutong1w, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
							}
							
							
						} else if (t == 2) {
							int t4 = Random.Range (1, 4);
							if (t4 == 1) {
								// jiutong2 takes an integer x in -17..-7; its w variant takes
								// -12..11.
								Object.Instantiate (jiutong2, new Vector3 (Random.Range (-17, -6), 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
							} else {
								Object.Instantiate (jiutong2w, new Vector3 (Random.Range (-12, 12), 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
							}
						}else if (t == 3) {
							int t8 = Random.Range (1, 4);
							if (t8 == 1) {
								Object.Instantiate (jiutong3, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
								
							} else {
								Object.Instantiate (jiutong3w, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
								
							}
						} else if (t == 4) {
								// Case 4 has no variant roll.
								Object.Instantiate (jiutong4, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n1++;
							
						}else if (t == 5) {
							// The jump prefab here sits at y = 2.9, unlike jump1 and jump2 in the
							// other sections, which sit at y = 7.
							Object.Instantiate (jump, new Vector3 (0, 2.9f, d), Quaternion.Euler (0, 0, 0));
							n1++;
						}else if (t == 6) {
							// Integer x in -10..9 and y = 13.5 for this large prefab.
							Object.Instantiate (bigjiutong, new Vector3 (Random.Range(-10,10), 13.5f, d), Quaternion.Euler (0, 0, 0));
							n1++;
						} else{
							int t3 = Random.Range(1,4);
							if(t3==1){
								Object.Instantiate(femalteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}else if(t3==2){
								Object.Instantiate(maleteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}else{
								Object.Instantiate(hybridteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}			
							n1++;
						}
					} else {
						
						// Rest of the train range, counted in n2.
						int t = Random.Range (1, 8);
						if (t == 1) {
							int t3 = Random.Range (1, 4);
							if (t3 == 1) {
								Object.Instantiate (jiutong1, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
							} else {
								Object.Instantiate (jiutong1w, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
							}
							
							
						} else if (t == 2) {
							int t4 = Random.Range (1, 4);
							if (t4 == 1) {
								Object.Instantiate (jiutong2, new Vector3 (Random.Range (-17, -6), 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
							} else {
								Object.Instantiate (jiutong2w, new Vector3 (Random.Range (-12, 12), 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
							}
						}else if (t == 3) {
							int t8 = Random.Range (1, 4);
							if (t8 == 1) {
								Object.Instantiate (jiutong3, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
								
							} else {
								Object.Instantiate (jiutong3w, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
								
							}
						} else if (t == 4) {
								Object.Instantiate (jiutong4, new Vector3 (0, 0, d), Quaternion.Euler (0, 0, 0));
								n2++;
						} else if (t == 5) {
							Object.Instantiate (jump, new Vector3 (0, 2.9f, d), Quaternion.Euler (0, 0, 0));
							n2++;
						}else if (t == 6) {
							Object.Instantiate (bigjiutong, new Vector3 (Random.Range(-10,10), 13.5f, d), Quaternion.Euler (0, 0, 0));
							n2++;
						} else{
							int t3 = Random.Range(1,4);
							if(t3==1){
								Object.Instantiate(femalteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}else if(t3==2){
								Object.Instantiate(maleteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}else{
								Object.Instantiate(hybridteam,new Vector3(0,0,d),Quaternion.Euler(0,0,0));
							}			
							n2++;
						}
					}
					
				} else {
					// Skipped step: n1 moves d 400 on and isGuding is cleared.
					n1++;
					isGuding=false;
				}
			}
			// Empty stretch around z4. EnemyOldtemple, called earlier in the same EnemyInitiate,
			// writes zz into z4 whenever d is in the temple range, which turns this off.
			if (d > z4 - 300 && d <= z4 + 500) {
				n1 += 1;
				
			}
		}
	}
