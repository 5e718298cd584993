/*
 * Runs xUnit tests that build objects with the shown scripts, step Scene.Frame with key lines, and
 * then check positions, velocities, audio state and the shared object list.
 */
using System.Linq;
using System.Numerics;
using UnityEngine;
using Xunit;
using static Example;

public class Tests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so the shared static object list is emptied before
	/// every test; Scene.time and Application.quitting are not reset here.
	/// </summary>
	public Tests() { Scene.objects.Clear(); }

	/// <summary>
	/// Single throws unless exactly one object has a red material, so this fails whenever there is
	/// no apple or more than one.
	/// </summary>
	static GameObject Apple => Scene.objects.Single(o => o.renderer?.material.color == Color.red);
	static Vector3[] Body => Scene.objects.Where(o => o.renderer != null && o != Apple).Select(o => o.transform.position).ToArray();

	static AudioSource StartSnake()
	{
		AudioSource audio = new GameObject("Snake").AddComponent<AudioSource>();
		audio.gameObject.AddComponent<Snake>();
		// One 0.6 s frame with no key runs Start on the new script before the test acts.
		Scene.Frame(0.6f, null);
		return audio;
	}

	[Fact]
	public void SnakeMovesAndSteers()
	{
		StartSnake();
		Vector3 apple = Apple.transform.position;
		// Passes only if the apple sits on whole-number coordinates within -7 to 7 on each axis.
		Assert.Equal(apple, Vector3.Clamp(Vector3.Round(apple), new Vector3(-7), new Vector3(7)));
		Apple.transform.position = new Vector3(7);
		foreach (string key in new[] { "up", "d", "right", "down", "a", "left" })
			Scene.Frame(0.6f, key);
		Assert.Equal(new Vector3[] { new(1, 1, 1), new(0, 1, 1), new(0, 0, 1), new(0, 0, 0), new(1, 0, 0) }, Body);
	}

	[Fact]
	public void SnakeComesBackOnTheOtherSide()
	{
		StartSnake();
		for (int i = 0; i < 9; i++)
			Scene.Frame(0.6f, "right");
		Assert.Equal(new Vector3(7, 0, 0), Body.Last());
	}

	[Fact]
	public void SnakeEatsAndGrows()
	{
		AudioSource audio = StartSnake();
		GameObject apple = Apple;
		apple.transform.position = 2 * Vector3.UnitX;
		Scene.Frame(0.6f, null);
		Assert.True(audio.isPlaying);
		Assert.DoesNotContain(apple, Scene.objects);
		Apple.transform.position = new Vector3(7);
		for (int i = 0; i < 6; i++)
			Scene.Frame(0.6f, null);
		Assert.Equal(6, Body.Length);
	}

	[Fact]
	public void EscapeQuits()
	{
		StartSnake();
		Assert.False(Application.quitting);
		Scene.Frame(0.1f, "escape");
		Assert.True(Application.quitting);
	}

	[Fact]
	public void DollisionDestroysAllButHole()
	{
		Cube(0, 0, Vector3.Zero).gameObject.AddComponent<Dollision>();
		Rigidbody cube = Cube(3, 0, -Vector3.UnitX), hole = Cube(0, -3, Vector3.UnitY);
		hole.gameObject.name = "Hole";
		for (int i = 0; i < 30; i++)
			Scene.Frame(0.1f, null);
		Assert.DoesNotContain(cube.gameObject, Scene.objects);
		Assert.Contains(hole.gameObject, Scene.objects);
	}

	[Fact]
	public void SphereDetectionLiftsWhatIsWithinTwoUnits()
	{
		new GameObject("Sphere").AddComponent<SphereDetection>();
		GameObject.CreatePrimitive(PrimitiveType.Cube);
		// Cubes at 1.5 and 2.5 fall on either side of the two-unit radius in the test's name.
		Rigidbody near = Cube(1.5f, 0, Vector3.Zero), far = Cube(2.5f, 0, Vector3.Zero);
		Scene.Frame(0.1f, null);
		Assert.Equal(Vector3.UnitY, near.velocity);
		Assert.Equal(Vector3.Zero, far.velocity);
	}
}
