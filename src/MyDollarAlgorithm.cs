/*
 * CalculateMydollar adds Show.goldCount to the total saved in PlayerPrefs and writes it back;
 * ObstacleLife calls it when the run ends.
 */
using UnityEngine;

public class MyDollarAlgorithm : MonoBehaviour
{
	public static MyDollarAlgorithm instance;

	public int myDollars;

	private void Start()
	{
		MyDollarAlgorithm.instance = this;
	}

	private void Update()
	{
	}

	public void CalculateMydollar()
	{
		this.myDollars = PlayerPrefs.GetInt("myDollars", 36363636);
		this.myDollars += Show.goldCount;
		PlayerPrefs.SetInt("myDollars", this.myDollars);
	}
}
