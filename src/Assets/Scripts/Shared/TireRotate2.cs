using UnityEngine;

public class TireRotate2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
		// Same rate as TireRotate, but about local -z.
		transform.Rotate(Vector3.forward*Time.deltaTime*UserMove.speed*(-8));
	}
}
