using UnityEngine;

public class TireRotate : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
		// Spins 8 degrees per second per unit of speed about local -x; at speed 140 that is 1120
		// degrees per second.
		transform.Rotate(Vector3.left*Time.deltaTime*UserMove.speed*8);
	}
}
