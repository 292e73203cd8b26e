using UnityEngine;

public class MainPage : MonoBehaviour {
	public static bool isCar_01_01;
	public static bool isCar_01_02;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI()
	{
		// Neither flag is cleared here, and statics survive LoadLevel, so once pressed a flag
		// stays true for the rest of the session.
		if(GUILayout.Button("car_01_01",GUILayout.Height(50)))
		{
		    isCar_01_01=true;
			Application.LoadLevel("MainGame");
		}
		if(GUILayout.Button("car_01_02",GUILayout.Height(50)))
		{
			isCar_01_02=true;
			Application.LoadLevel("MainGame");
		}
	}
}
