/*
 * Holds scene-wide references read by the other scripts: the Colors palette, the ball, and the
 * score shown in scoreText. Other objects call its methods to add score, recolor the ball or load
 * the Restart scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManagerReferences : MonoBehaviour {


	public Color[] Colors;
	
	public GameObject ball;
	
	public int score;

    public Text scoreText;

	// Use this for initialization
	void Start () {
		score = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void IncreaseScore(int amount)
	{
		score += amount;
		scoreText.text = score.ToString();
	}

	public void SwitchColorPlayer(ColorUsed newColor)
	{
		SpriteRenderer ballSprite = ball.GetComponent<SpriteRenderer>();
		// Colors needs at least five entries, ordered like ColorUsed (Red first, Purple fifth);
		// values outside the enum fall back to the first entry.
		switch(newColor)
		{
			case ColorUsed.Red :
				ballSprite.color = Colors[0];
				break;
			case ColorUsed.Yellow :
				ballSprite.color = Colors[1];
				break;
			case ColorUsed.Green :
				ballSprite.color = Colors[2];
				break;
			case ColorUsed.Blue :
				ballSprite.color = Colors[3];
				break;
			case ColorUsed.Purple :
				ballSprite.color = Colors[4];
				break;
			default :
				ballSprite.color = Colors[0];
				break;
	    }
	}

        public void ShowNewScene()
    {
        Application.LoadLevel("Restart");
    }
}
