/*
 * Drives the player ball: a mouse click seen in Update is stored, then turned into an upward force
 * on the next physics step. Extra forces push back when vertical speed leaves the range from
 * MaxDownward to MaxVelocity. At start it takes a random color from the manager's Colors.
 */
using UnityEngine;

public class Ball : MonoBehaviour {


    public float intensity;
    Rigidbody2D rb2d;

	public float MaxVelocity;
    public float MaxDownward;
	bool clicked;


	// Use this for initialization
	void Start ()
	{
	 rb2d = GetComponent<Rigidbody2D>();
	 InitializeColor();
	}
	
	// Update is called once per frame: a click is kept for the next physics step
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
			clicked = true;
	}

	void FixedUpdate ()
	{
		if(clicked)
			rb2d.AddForce(Vector2.up * intensity);
		// Cleared every physics step, so one click gives one push, even if several frames pass
		// before FixedUpdate runs.
		clicked = false;

		if(rb2d.velocity.y > MaxVelocity)
			rb2d.AddForce(Vector2.down * 30);
		
		if(rb2d.velocity.y < MaxDownward)
			rb2d.AddForce(Vector2.up * intensity);

	}

	void InitializeColor()
	{
		ManagerReferences managerScript = GameObject.Find("Menager").GetComponent<ManagerReferences>();
		if(managerScript != null)
			{
				int colorLength = managerScript.Colors.Length;
           		// With int arguments Random.Range excludes the upper bound, so the index runs from
           		// 0 to Length-1.
           		int randomIndex = Random.Range(0,colorLength);
            	Color newColor =  managerScript.Colors[randomIndex];
            	SpriteRenderer ballSprite = GetComponent<SpriteRenderer>();
            	ballSprite.color = newColor;
			}
	}
}
