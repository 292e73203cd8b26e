/*
 * Switches between two car models on a choose panel and loads scenes from button handlers.
 */
using UnityEngine;

public class CarChoose : MonoBehaviour {
	public GameObject car_01_01;
	public GameObject car_01_02;
	int carIndex=0;
	// Use this for initialization
	void Start () {
		car_01_02.SetActiveRecursively(false);
	}	
	// Update is called once per frame
	void Update () {
	
	}
	void CarChoosePaneBackClick()
	{
		Application.LoadLevel("StartGame");
	}
	void CarChoosePanelPlayClick()
	{
		Application.LoadLevel("MainGame");
	}
	void CarChooseRightClick()
	{   carIndex++;

		GetCar();

	}

	void GetCar()
	{
		// Parity of carIndex picks the model: every right click flips which one is active and
		// hides the other.
		if(carIndex%2==0)
		{
			car_01_02.SetActiveRecursively(false);
			car_01_01.SetActiveRecursively(true);
		}
		if(carIndex%2==1)
		{
			car_01_01.SetActiveRecursively(false);
			car_01_02.SetActiveRecursively(true);
		}
	}

	

}
