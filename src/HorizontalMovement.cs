/*
 * Slides the object along x at speed units per second, flipping direction to -1 past
 * initialPositionX+rangeMax and to 1 past initialPositionX-rangeMax; for example, starting at x=2
 * it swings between 8 and -4.
 */
using UnityEngine;

public class HorizontalMovement : MonoBehaviour {

public float initialPositionX;
public float rangeMax = 6.0f;
public float direction = 1.0f;
public float speed = 1.0f;

	// Use this for initialization
	void Start () {
		initialPositionX = transform.position.x;
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = new Vector2(
			transform.position.x + direction*Time.deltaTime*speed, transform.position.y);

    if(transform.position.x > initialPositionX + rangeMax)
      direction = -1.0f;

    if(transform.position.x < initialPositionX - rangeMax)
          direction = 1.0f;

	}
}
