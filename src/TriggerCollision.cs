/*
 * Defines the five ball colors and an obstacle that paints itself with Colors[colorIndex] at
 * start. When the Player enters it, the ball's sprite color is compared with the obstacle's own,
 * and a mismatch loads the Restart scene.
 */
using UnityEngine;

public enum ColorUsed 
{
Red=0,
Yellow=1,
Green=2,
Blue=3,
Purple=4
};
public class TriggerCollision : MonoBehaviour {


	public ColorUsed colorIndex;
	// Use this for initialization
	void Start () {
		ManagerReferences managerScript = GameObject.Find("Menager").GetComponent<ManagerReferences>();
			if(managerScript != null)
			{
				Color currentColor = managerScript.Colors[(int)colorIndex];
				gameObject.GetComponent<SpriteRenderer>().color = currentColor;
			}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Player")
		{
			Color ballColor = other.gameObject.GetComponent<SpriteRenderer>().color;
			Color triggerColor = gameObject.GetComponent<SpriteRenderer>().color;
			ManagerReferences managerScript = GameObject.Find("Menager").GetComponent<ManagerReferences>();
			// The check is exact Color equality, so it passes only when the ball holds the same
			// palette entry.
			if(ballColor!=triggerColor)  {
				managerScript.ShowNewScene();
			}
			
		}
	}
}
