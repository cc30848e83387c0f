// Plays the Unity engine's part for the Level scene: builds its objects in code, then sends the
// messages Unity would send and prints what the game's scripts computed.
using System;
using UnityEngine;

ManagerReferences manager = null;
GameObject ball = null, obstacle = null, red = null, blue = null, zone = null;
Collider2D hit = null;

void LoadScene()
{
	// Clears the stub's scene first, so the second call after the restart button starts from
	// nothing and every field below is replaced with fresh objects.
	Application.LoadLevel("Level");
	var menager = new GameObject("Menager");
	manager = menager.AddComponent<ManagerReferences>();
	// Colour positions here follow the ColorUsed values, and Show reports the ball's colour by its
	// position.
	manager.Colors = new Color[] { new(1, 0, 0), new(1, 1, 0), new(0, 1, 0), new(0, 0, 1), new(1, 0, 1) };
	manager.scoreText = new UnityEngine.UI.Text();
	ball = manager.ball = new GameObject("Ball") { tag = "Player" };
	ball.AddComponent<Rigidbody2D>();
	ball.AddComponent<SpriteRenderer>();
	// The ball's own collider, which carries the Player tag set above, is the argument every Touch
	// passes to a trigger.
	hit = ball.AddComponent<Collider2D>();
	var script = ball.AddComponent<Ball>();
	(script.intensity, script.MaxVelocity, script.MaxDownward) = (200, 3, -8);
	obstacle = new GameObject("Obstacle");
	obstacle.AddComponent<Rotation>();
	obstacle.AddComponent<HorizontalMovement>();
	red = Part(ColorUsed.Red);
	blue = Part(ColorUsed.Blue);
	new GameObject("Star").AddComponent<StarScore>();
	new GameObject("Switch").AddComponent<ColorSwitch>().allowed = new[] { ColorUsed.Red };
	zone = new GameObject("DeathZone");
	zone.AddComponent<loadLevel>();
	// Start goes out only once every object exists; Star and Switch are left out of this list, so
	// they never get Start.
	foreach (var obj in new[] { menager, ball, obstacle, red, blue, zone }) obj.SendMessage("Start");
}

GameObject Part(ColorUsed color)
{
	var part = new GameObject("Part");
	part.AddComponent<SpriteRenderer>();
	part.AddComponent<TriggerCollision>().colorIndex = color;
	return part;
}

// IndexOf gives -1 when the ball's colour is none of Colors.
void Show(string step) => Console.WriteLine($"{step,-16} ball colour {Array.IndexOf(manager.Colors, ball.GetComponent<SpriteRenderer>().color)}, " +
	$"velocity {ball.GetComponent<Rigidbody2D>().velocity.y:0.##}; obstacle x {obstacle.transform.position.x}, angle {obstacle.transform.eulerAngles.z}; " +
	$"score '{manager.scoreText.text}'; star {GameObject.Find("Star") != null}, switch {GameObject.Find("Switch") != null}; scene {Application.loadedLevelName}");

void Touch(string step, GameObject obj) { obj.SendMessage("OnTriggerEnter2D", hit); Show(step); }

LoadScene();
Show("Start");
Input.leftButtonDown = true;
ball.SendMessage("Update");
ball.SendMessage("FixedUpdate");
Show("Click");
// Released before the next FixedUpdate, so this frame shows the ball with no new click.
Input.leftButtonDown = false;
ball.SendMessage("FixedUpdate");
Show("No click");
// Half a second per frame, which stays in place for the rest of the run because Time is static.
Time.deltaTime = 0.5f;
obstacle.SendMessage("Update");
Show("Obstacle frame");
Touch("Star", GameObject.Find("Star"));
Touch("Switch to red", GameObject.Find("Switch"));
Touch("Red part", red);
Touch("Blue part", blue);
// The button names Level itself; LoadScene then rebuilds it, because the stub's LoadLevel only
// clears the scene.
new GameObject("Button").AddComponent<loadLevel>().LoadNextLevel("Level");
LoadScene();
Show("Restart button");
Touch("Death zone", zone);
