/*
 * Builds an endless track of prefab segments ahead of the player. Start fills a 20-slot window
 * with instances chained end to start. In Update, each time the player passes the segment in slot
 * 4, the window shifts down one slot, showmap adds one new segment at the far end, and the segment
 * that dropped out may be destroyed. The static counter n numbers every segment placed, and n
 * modulo 100 picks the themed area: forest, then bridge, then old temple, then train station. Each
 * piece is moved to the child named "end" of the piece before it, so every prefab needs that
 * child.
 */
using UnityEngine;

public class UIMap : MonoBehaviour {

    /// <summary>
    /// Segment pushed out of slot 0 by the latest shift; destroymap frees it only once the player
    /// is also past slot 1.
    /// </summary>
    private Transform oldmap;
    //公共
    public Transform kaichang;
    //森林
    //红
    public Transform forest_red;

    //白
    public Transform forest_white;

    //蓝
    public Transform forest_blue;
    //Z形
    public Transform forest_z;

    //不带道具的森林
    public Transform forest_youtong;

    public Transform forest_drop;

    //过场
    public Transform forest_guochang;

    //小桥树林
    //开场
    public Transform bridgestart;
    //敌人
    public Transform bridge_enemy;
    //道具
    public Transform bridge_polu;
    //空桥
    public Transform bridge;
    //结尾
    public Transform bridgeend;

    //古代寺庙
    //开场
    public Transform oldtemple_kaichang;
    //观子
    public Transform oldtemple_guanzi;
    //石柱1
    public Transform oldtemple_shizhu1;
    //石柱2
    public Transform oldtemple_shizhu2;
    //过场
    public Transform oldtemple_guochang;

    //火车站
    public Transform trainLand_kaichang;
    //整体
    public Transform trainLand_enemy;
    //车箱右
    public Transform trainLand_chexiangR;
    //车箱左
    public Transform trainLand_chexiangL;
    //目门
    public Transform trainLand_mumen;
    //过场
    public Transform trainLand_guochang;
    //数组
    public Transform[] map_arr = new Transform[20];
    /// <summary>
    /// Window length. The area boundaries in showmap are multiples of it, so with 20 the areas
    /// cover n % 100 ranges 0-19 (forest), 20-59 (bridge), 60-79 (temple) and 80-99 (train).
    /// </summary>
    int arrlen = 20;

    void Start () {
        // n is static, so it is reset here and does not keep a count left by an earlier instance.
        n = 0;
        // isinit makes showmap fill all 20 slots, which leaves n at 20, so the first segment added
        // later starts the bridge area; it is cleared afterwards so later calls add one segment
        // each.
        isinit = true;
        showmap();
        isinit = false;

    }
	
	void Update () {
        //通过玩家在上面的位置
        if (GameObject.FindWithTag("Player").transform.position.z > map_arr[4].position.z)
        {
            // Moves every slot down one and keeps old slot 0 in oldmap. Afterwards slots 18 and 19
            // hold the same Transform until showmap overwrites slot 19. Only one shift happens per
            // frame.
            for(int i = 0; i < arrlen; i++)
            {
                if(i == 0)
                {
                    oldmap = map_arr[0];
                }
                else
                {
                    map_arr[i - 1] = map_arr[i];
                }
            }

            // Must come after the shift: showmap attaches the new segment to slot 18's end point
            // and writes it into slot 19.
            showmap();

            // Slot 1 here is the old slot 2, so the removed segment is destroyed only when the
            // player is past two later segments.
            if(GameObject.FindWithTag("Player").transform.position.z > map_arr[1].position.z)
            {
                destroymap();
            }
        }
    }

    /// <summary>
    /// Chooses showmap's branch; it is true only while Start runs.
    /// </summary>
    bool isinit;
    /// <summary>
    /// Count of segments placed since Start; being public and static, it is shared by all
    /// instances.
    /// </summary>
    public static int n = 0;
    /// <summary>
    /// Length of one full cycle of areas in segments; n % total is the position inside the cycle,
    /// and at 100 the forest start comes back.
    /// </summary>
    int total = 100;

    //产生地图算法
    void showmap()
    {
        // 初始化数组
        if (isinit)
        {
            // Initial layout: slot 0 is the start piece, slots 1-5 are plain forest, slot 19 is
            // the forest transition, and slots 6-18 are random forest.
            for (int i = 0; i < arrlen; i++)
            {
                //[0]为起点
                if (i == 0)
                {
                    map_arr[i] = (Transform)Instantiate(kaichang);
                }
                else if (i >= 1 && i <= 5)
                {
                    //预留给玩家行走提示
                    map_arr[i] = (Transform)Instantiate(forest_youtong);
                }
                else
                {
                    // 中间过场图默认为最后一个
                    if (i  == arrlen-1)
                    {
                        map_arr[i] = (Transform)Instantiate(forest_guochang);
                    }
                    else
                    {
                        // The integer Random.Range excludes its maximum, so iforest is 1 to 4. A 1
                        // there (1 in 4) picks a varied forest, where red and white each end up at
                        // 1/32 and blue, z and drop at 1/16 each; otherwise forest_youtong is used
                        // (3/4).
                        int iforest = Random.Range(1, 5);
                        if (iforest == 1)
                        {
                            int j = Random.Range(1, 5);
                            if (j == 1)
                            {
                                int k = Random.Range(1, 3);
                                if (k == 1)
                                {
                                    //树林1
                                    map_arr[i] = (Transform)Instantiate(forest_red);
                                }
                                else
                                {
                                    //树林2
                                    map_arr[i] = (Transform)Instantiate(forest_white);
                                }
                            }
                            else if (j == 2)
                            {
                                //树林3
                                map_arr[i] = (Transform)Instantiate(forest_blue);
                            }
                            else if (j == 3)
                            {
                                //树林4
                                map_arr[i] = (Transform)Instantiate(forest_z);
                            }
                            else if (j == 4)
                            {
                                //树林5
                                map_arr[i] = (Transform)Instantiate(forest_drop);
                            }
                        }
                        else
                        {
                            //出现不带道具的森林
                            map_arr[i] = (Transform)Instantiate(forest_youtong);
                        }
                    }
                }

                // 第一个图片处于中心
                if (i == 0)
                {
                    // The chain starts at the world origin; each later slot is placed at the
                    // previous slot's "end" child.
                    map_arr[i].position = Vector3.zero;
                }
                else
                {
                    // 每一个图片的末尾 = 下一个图片的开始
                    map_arr[i].position = map_arr[i - 1].FindChild("end").position;
                }
                //总图片加一
                n++;
            }
            
        }
        //预初始化
        else
        {
            //场景一
            if (n % total == 0)
            {
                
                // Each residue 0-99 of n % total matches exactly one branch below, so slot 19
                // always receives a new instance. For example, n = 100 gives 0 and places the
                // start piece of a new cycle.
                map_arr[arrlen - 1] = (Transform)Instantiate(kaichang);
            }
            // Residue 19 closes the forest area with its transition piece.
            if(n % total == arrlen-1)
            {
                map_arr[arrlen - 1] = (Transform)Instantiate(forest_guochang);
            }
            //场景一
            if (n % total > 0 && n % total < arrlen-1)
            {
                // Residues 1-18 use the same odds as the initial forest fill.
                int iforest = Random.Range(1, 5);
                if (iforest == 1)
                {
                    int j = Random.Range(1, 5);
                    if (j == 1)
                    {
                        int k = Random.Range(1, 3);
                        if (k == 1)
                        {
                            map_arr[arrlen - 1] = (Transform)Instantiate(forest_red);
                        }
                        else
                        {
                            map_arr[arrlen - 1] = (Transform)Instantiate(forest_white);
                        }
                    }
                    else if (j == 2)
                    {
                        map_arr[arrlen - 1] = (Transform)Instantiate(forest_blue);
                    }
                    else if (j == 3)
                    {
                        map_arr[arrlen - 1] = (Transform)Instantiate(forest_z);
                    }
                    else if (j == 4)
                    {
                        map_arr[arrlen - 1] = (Transform)Instantiate(forest_drop);
                    }
                }
                else
                {
                    map_arr[arrlen - 1] = (Transform)Instantiate(forest_youtong);
                }
            }

            //场景二
            //开场
             if (n % total == arrlen)
            {
                // Residue 20 opens the bridge area and 21 follows with a plain bridge.
                map_arr[arrlen - 1] = (Transform)Instantiate(bridgestart);
            }
            else if (n % total == arrlen+1)
            {
                map_arr[arrlen-1] = (Transform)Instantiate(bridge);
            }
            //敌人or道具or正常
            if(n% total >arrlen+1 && n % total < 3*arrlen-2)
            {
                // Residues 22-57 alternate on the parity of n. Even n gives a plain bridge. Odd n
                // gives bridge_polu with a 1 in 5 chance (Range 1..5), otherwise bridge_enemy; for
                // example, n = 23 takes the random branch.
                if (n%2 == 0)
                {
                    map_arr[arrlen - 1] = (Transform)Instantiate(bridge);
                }else
                {
                    int bridge_polu_rand = Random.Range(1, 6);
                    if(bridge_polu_rand == 1)
                    {
                        map_arr[arrlen - 1] = (Transform)Instantiate(bridge_polu);
                    }
                    else
                    {
                       map_arr[arrlen - 1] = (Transform)Instantiate(bridge_enemy);
                    }
                }

            }
          
            // Residue 58 is a plain bridge and 59 ends the bridge area.
            if (n % total ==3*arrlen-2)
            {
                map_arr[arrlen - 1] = (Transform)Instantiate(bridge);
            }
            if (n % total == 3 * arrlen-1)
            {
                map_arr[arrlen - 1] = (Transform)Instantiate(bridgeend);
            }

            //场景三
            if (n%total == 3* arrlen)
            {
                // Residue 60 opens the temple area and 79 closes it.
                map_arr[arrlen - 1] = (Transform)Instantiate(oldtemple_kaichang);

            }
            if (n % total == 4 * arrlen-1)
            {
                map_arr[arrlen - 1] = (Transform)Instantiate(oldtemple_guochang);

            }
            if (n % total > 3*arrlen && n % total < 4*arrlen-1 )
            {
                // Residues 61-78: rand is 1 to 3, so a pillar piece appears 1 time in 3, split
                // evenly between the two variants; otherwise guanzi appears (2 in 3).
                int rand = Random.Range(1, 4);
                if(rand == 1)
                {
                    int rand1 = Random.Range(1, 3);
                    if(rand1 == 1)
                    {
                        map_arr[arrlen - 1] = (Transform)Instantiate(oldtemple_shizhu1);
                    }
                    else
                    {
                        map_arr[arrlen - 1] = (Transform)Instantiate(oldtemple_shizhu2);
                    }

                }
                else
                {
                    map_arr[arrlen - 1] = (Transform)Instantiate(oldtemple_guanzi);
                }
            }

            //场景四
            if (n % total == 4 * arrlen)
            {
                // Residue 80 opens the train area and 99 closes it.
                map_arr[arrlen - 1] = (Transform)Instantiate(trainLand_kaichang);
            }
            if (n % total == 5*arrlen-1)
            {
                map_arr[arrlen - 1] = (Transform)Instantiate(trainLand_guochang);
            }
            if (n % total > 4*arrlen && n % total < 5*arrlen-1)
            {
                // Residues 81-98: a value of 1 (1 in 10) picks the right or left carriage with
                // equal odds, 2 picks mumen, and 3-10 (8 in 10) pick trainLand_enemy.
                int randTrainland = Random.Range(1, 11);
                if (randTrainland == 1)
                {
                    int rand = Random.Range(1, 3);
                    if (rand == 1)
                    {
                        map_arr[arrlen - 1] = (Transform)Instantiate(trainLand_chexiangR);
                    }
                    else
                    {
                        map_arr[arrlen - 1] = (Transform)Instantiate(trainLand_chexiangL);
                    }
                }
                else if (randTrainland == 2)
                {
                    map_arr[arrlen - 1] = (Transform)Instantiate(trainLand_mumen);
                }
                else
                {
                    map_arr[arrlen - 1] = (Transform)Instantiate(trainLand_enemy);
                }

            }
           

            // 每一个图片的末尾 = 下一个图片的开始
            map_arr[arrlen - 1].position = map_arr[arrlen - 2].FindChild("end").position;
            
            //总图加加
            n++;
          }
       

    }

    /// <summary>
    /// Destroys the whole GameObject of the segment that was shifted out. Unity removes it at the
    /// end of the current frame.
    /// </summary>
    void destroymap()
    {
        Destroy(oldmap.gameObject);
    }

}
