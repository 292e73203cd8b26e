using UnityEngine;

public class move : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {

        // Local forward at 120 units per second, independent of frame rate.
        transform.Translate(Vector3.forward * 120f * Time.deltaTime);
	}
}
