using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	public float RotationSpeed = 1;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Rotates 1+RotationSpeed degrees each frame, so the rate follows frame rate.
	Vector3 rotator = new Vector3(0f,0f,1+RotationSpeed);
	transform.Rotate(rotator);
	}
}
