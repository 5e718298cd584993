// Plays the scene: puts the scripts on objects, then runs a 0.1 s frame per input line, holding its key.
using UnityEngine;

public class Example
{
	public static Rigidbody Cube(float x, float y, Vector3 velocity)
	{
		Rigidbody cube = GameObject.CreatePrimitive(PrimitiveType.Cube).AddComponent<Rigidbody>();
		cube.transform.position = new Vector3(x, y, 0);
		cube.velocity = velocity;
		return cube;
	}

	static void Main()
	{
		new GameObject("Snake").AddComponent<AudioSource>().gameObject.AddComponent<Snake>();
		Cube(20, 0, Vector3.Zero).gameObject.AddComponent<Dollision>();
		Cube(22, 0, -Vector3.UnitX);
		Cube(20, -3, Vector3.UnitY).gameObject.name = "Hole";
		new GameObject("Sphere").AddComponent<SphereDetection>().transform.position = new Vector3(-20, 0, 0);
		Cube(-20, 1.5f, Vector3.Zero);
		new GameObject("Gravity").AddComponent<gravityStuff>().transform.position = new Vector3(0, 20, 0);
		string line;
		while (!Application.quitting && (line = System.Console.ReadLine()) != null)
			Scene.Frame(0.1f, line);
	}
}
