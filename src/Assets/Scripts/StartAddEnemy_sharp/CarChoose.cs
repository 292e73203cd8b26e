using UnityEngine;

public class CarChoose : MonoBehaviour {
	public GameObject car_01_01;
	public GameObject car_01_02;
	int i=0;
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
	{   i++;

		GetCar();

	}

	void GetCar()
	{
		if(i%2==0)
		{
			car_01_02.SetActiveRecursively(false);
			car_01_01.SetActiveRecursively(true);
		}
		if(i%2==1)
		{
			car_01_01.SetActiveRecursively(false);
			car_01_02.SetActiveRecursively(true);
		}
	}

	

}
