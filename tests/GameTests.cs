/*
 * Checks the game's scripts on the stub engine with xUnit. The constructor rebuilds a Level scene
 * for every test: a Menager with ManagerReferences holding five colours and a score text, and a
 * ball tagged Player with collider, renderer and body. The helpers use that ball as the default
 * contact when they send Start and OnTriggerEnter2D. Input and Time are static and the constructor
 * never resets them, so a changed deltaTime carries into later tests.
 */
using System;
using UnityEngine;
using Xunit;

// One class, so the tests of the shared scene and statics never run in parallel.
public class GameTests
{
	static readonly Color[] Colors = { new(1, 0, 0), new(1, 1, 0), new(0, 1, 0), new(0, 0, 1), new(1, 0, 1) };
	readonly ManagerReferences manager;
	readonly GameObject ball;
	readonly Collider2D hit;

	public GameTests()
	{
		Application.LoadLevel("Level");
		manager = new GameObject("Menager").AddComponent<ManagerReferences>();
		(manager.Colors, manager.scoreText) = (Colors, new());
		// Make adds a SpriteRenderer too, so the ball's colour can be read through ColorOf(hit).
		hit = Make<Collider2D>("Ball");
		ball = manager.ball = hit.gameObject;
		ball.tag = "Player";
		ball.AddComponent<Rigidbody2D>();
	}

	static T Make<T>(string name) where T : Component, new()
	{
		var obj = new GameObject(name);
		obj.AddComponent<SpriteRenderer>();
		return obj.AddComponent<T>();
	}

	static Color ColorOf(Component c) => c.GetComponent<SpriteRenderer>().color;
	static void Start(Component c) => c.gameObject.SendMessage("Start");
	/// <summary>
	/// Without a collider given, the contact comes from the ball, the one object tagged Player.
	/// </summary>
	void Touch(Component c, Collider2D by = null) => c.gameObject.SendMessage("OnTriggerEnter2D", by ?? hit);

	[Fact]
	public void BallTakesOneOfColorsAtStart()
	{
		Start(ball.AddComponent<Ball>());
		Assert.Contains(ColorOf(hit), Colors);
	}

	[Fact]
	public void ClickPushesUpAndSpeedIsHeldWithinLimits()
	{
		var script = ball.AddComponent<Ball>();
		(script.intensity, script.MaxVelocity, script.MaxDownward) = (100, 3, -5);
		Start(script);
		var body = ball.GetComponent<Rigidbody2D>();
		Input.leftButtonDown = true;
		ball.SendMessage("Update");
		Input.leftButtonDown = false;
		ball.SendMessage("FixedUpdate");
		// One click adds intensity 100 × fixedDeltaTime 0.02 / mass 1 = 2 to the upward velocity.
		Assert.Equal(2, body.velocity.y, 4);
		ball.SendMessage("FixedUpdate");
		// A second FixedUpdate without a click leaves 2, so one FixedUpdate spends a click.
		Assert.Equal(2, body.velocity.y, 4);
		Input.leftButtonDown = true;
		ball.SendMessage("Update");
		ball.SendMessage("FixedUpdate");
		Assert.Equal(4 - 0.6, body.velocity.y, 4);
		Input.leftButtonDown = false;
		body.velocity = new(0, -10);
		ball.SendMessage("FixedUpdate");
		Assert.Equal(-8, body.velocity.y, 4);
	}

	[Fact]
	public void PartIsPaintedAndOnlyAnotherColourRestarts()
	{
		var part = Make<TriggerCollision>("Part");
		part.colorIndex = ColorUsed.Green;
		Start(part);
		Assert.Equal(Colors[2], ColorOf(part));
		manager.SwitchColorPlayer(ColorUsed.Green);
		Touch(part);
		// The same colour keeps the Level scene the constructor loaded.
		Assert.Equal("Level", Application.loadedLevelName);
		manager.SwitchColorPlayer(ColorUsed.Blue);
		Touch(part);
		Assert.Equal("Restart", Application.loadedLevelName);
	}

	[Fact]
	public void RotationTurnsOnePlusSpeedAFrame()
	{
		var rotation = Make<Rotation>("Obstacle");
		rotation.RotationSpeed = 2;
		rotation.gameObject.SendMessage("Update");
		// From angle 0 with speed 2, one Update is expected to reach 3.
		Assert.Equal(3, rotation.transform.eulerAngles.z);
	}

	[Fact]
	public void MovementTurnsBackPastItsRange()
	{
		var movement = Make<HorizontalMovement>("Obstacle");
		movement.transform.position = new(1, 2, 0);
		(movement.rangeMax, movement.speed, Time.deltaTime) = (0.5f, 2, 0.5f);
		Start(movement);
		foreach (var x in new[] { 2f, 1, 0, 1 })
		{
			movement.gameObject.SendMessage("Update");
			Assert.Equal(new(x, 2, 0), movement.transform.position);
		}
	}

	[Fact]
	public void StarAddsToScoreAndIsGone()
	{
		var star = Make<StarScore>("Star");
		star.scoreAmount = 5;
		Touch(star);
		Assert.Equal((5, "5", null), (manager.score, manager.scoreText.text, GameObject.Find("Star")));
	}

	[Fact]
	public void SwitchGivesAnAllowedColourAndIsGone()
	{
		var colorSwitch = Make<ColorSwitch>("Switch");
		colorSwitch.allowed = new[] { ColorUsed.Blue };
		Touch(colorSwitch);
		// Blue is the only allowed colour, so the ball must get Colors[3].
		Assert.Equal((Colors[3], null), (ColorOf(hit), GameObject.Find("Switch")));
	}

	[Fact]
	public void DeathZoneRestartsOnlyInLevel()
	{
		var zone = Make<loadLevel>("Zone");
		Touch(zone);
		Assert.Equal("Restart", Application.loadedLevelName);
		Application.LoadLevel("Menu");
		Touch(zone);
		// Outside the Level scene the zone leaves the loaded name as it was.
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void LoadNextLevelLoadsThatScene()
	{
		Make<loadLevel>("Button").LoadNextLevel("Level2");
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void ContactNotTaggedPlayerChangesNothing()
	{
		// Rock keeps the default Untagged tag.
		var rock = Make<Collider2D>("Rock");
		manager.SwitchColorPlayer(ColorUsed.Red);
		foreach (var c in new Component[] { Make<StarScore>("Star"), Make<ColorSwitch>("Switch"), Make<TriggerCollision>("Part") })
			Touch(c, rock);
		Assert.Equal((0, Colors[0], "Level"), (manager.score, ColorOf(hit), Application.loadedLevelName));
	}

	[Fact]
	public void MenagerWithoutManagerLeavesColours()
	{
		// Reloading drops the constructor's manager, so this Menager has no ManagerReferences.
		Application.LoadLevel("Level");
		new GameObject("Menager");
		var script = Make<Ball>("Ball");
		var part = Make<TriggerCollision>("Part");
		Start(script);
		Start(part);
		// default is a colour with alpha 0, so it matches none of Colors.
		Assert.Equal((default, default), (ColorOf(script), ColorOf(part)));
	}

	[Fact]
	public void EachColorUsedHasItsOwnEntry()
	{
		foreach (var color in Enum.GetValues<ColorUsed>())
		{
			manager.SwitchColorPlayer(color);
			Assert.Equal(Colors[(int)color], ColorOf(hit));
		}
	}
}
