/*
 * Runs the player's crash cycle through one shared instance. Dead waits half a second, clears
 * ObstacleLife's kill flag, sets its interval to now and then blinks the car's parts for two
 * seconds. LoadAccount stops any later revival or blinking, and a second later sets MainGameUI's
 * flag for the settle panel.
 */
using UnityEngine;
using System.Collections;

public class AnimationManager : MonoBehaviour {
	public static AnimationManager instance;
	GameObject car_01;
	bool isOver;
	// Use this for initialization
	void Awake () {
		instance=this;
		car_01=GameObject.Find("Player/User/car_01/car_01");
	}
	//闪烁两秒，最后显示（只隐藏车的部件，车本身仍能被找到）
	public void PlayerFlick()
	{
		StartCoroutine("Flick");
	}
	IEnumerator Flick()
	{
		float end=Time.time+2;
		for(int i=1;!isOver;i++)
		{
			bool over=Time.time>=end;
			for(int j=0;j<car_01.transform.childCount;j++)
				car_01.transform.GetChild(j).gameObject.SetActiveRecursively(over||i%2==0);
			if(over)
				yield break;
			yield return new WaitForSeconds(0.1f);
		}
	}
	//撞车后复活
	public void Dead()
	{
		StartCoroutine("Revive");
	}
	IEnumerator Revive()
	{
		yield return new WaitForSeconds(0.5f);
		if(!isOver)
		{
			ObstacleLife.isKilled=false;
			ObstacleLife.interval=Time.time;
			PlayerFlick();
		}
	}
	//最后一条命：显示结算面板
	public void LoadAccount()
	{
		isOver=true;
		StartCoroutine("Account");
	}
	IEnumerator Account()
	{
		yield return new WaitForSeconds(1f);
		MainGameUI.isSettleAccount=true;
	}
}
