using UnityEngine;

public class RayScript : MonoBehaviour {

	public float rotationSpeed = 0.5f;
	public bool isSpinning = true;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (isSpinning){
			// Turns by rotationSpeed degrees each frame, so the spin rate follows the frame rate.
			transform.Rotate(Vector3.back, rotationSpeed);
		}
	}
}
