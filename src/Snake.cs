/*
 * Runs a 3D snake game on a grid from -7 to 7 on each axis. Update turns key presses into a
 * per-axis step, and SnakeMove, repeated every Rate seconds, adds a head cube that far along,
 * wrapping past 7 to -7. Reaching the red apple cube respawns it and lengthens the snake.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class Snake : MonoBehaviour
{
	private GameObject Apple; 
	/// <summary>
	/// Newest head first and oldest tail last, so the tail is trimmed from the end.
	/// </summary>
	private LinkedList<GameObject> body = new LinkedList<GameObject> ();
	private int bodySize = 5;
	private float xCounter;
	private float yCounter;
	private float zCounter;
	public int yAxis;
	public int xAxis = 1;
	public int zAxis;
	public float Rate = 0.6f;
	
	void Start()
	{
		MakeApple ();
		// Rate is read only here, so later changes do not alter the tick interval.
		InvokeRepeating ("SnakeMove", 0, Rate); 
	}
	
	/// <summary>
	/// Each key sets one axis to plus or minus one and zeroes the rest; with no key held, the last
	/// direction persists.
	/// </summary>
	void Update ()
	{
		//Controls
		if (Input.GetKey ("up")) //Up
		{
			
			yAxis = 1;
			xAxis = 0;
			zAxis = 0;
			
		} else if (Input.GetKey ("down")) //Down
			
		{

			yAxis = -1;
			xAxis = 0;
			zAxis = 0;
			
		} else if (Input.GetKey ("left")) //Left
		{
			
			xAxis = 1;
			yAxis = 0;
			zAxis = 0;
			
		} else if (Input.GetKey ("right")) //Right 
			
		{
			xAxis = -1;
			yAxis = 0;
			zAxis = 0;
			
		} else if(Input.GetKey("d")) //Forward
		{
			zAxis = 1;
			xAxis = 0;
			yAxis = 0;
		} else if (Input.GetKey("a")) //Backward
		{
			zAxis = -1;
			xAxis = 0;
			yAxis = 0;
			
		}
		
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
		
	}
	
	void MakeApple() //Spawns apple at random 3D space
	{
		Apple = GameObject.CreatePrimitive (PrimitiveType.Cube);
		// Integer Range excludes its maximum, so each coordinate is -7 to 7, cells the head can
		// reach.
		Apple.transform.position = new Vector3 (UnityEngine.Random.Range (-7, 8),
		                                        UnityEngine.Random.Range (-7, 8),
		                                        UnityEngine.Random.Range (-7, 8));
		Apple.renderer.material.color = Color.red;		                                        
	}
	
	void SnakeMove()
	{
		GameObject body_part = GameObject.CreatePrimitive (PrimitiveType.Cube);
		xCounter += xAxis;
		yCounter += yAxis;
		zCounter += zAxis;
		//Incase snake goes off screen
		if (xCounter > 7) 
		{
			xCounter = -7;
		} else if (xCounter < -7) {
			xCounter = 7;
		} else if (yCounter > 7){
			yCounter = -7;
		} else if (yCounter < -7) {
			yCounter = 7;
		} else if (zCounter > 7){
			zCounter = -7;
		} else if (zCounter < -7) {
			zCounter = 7;
		}
		
		
		//position of snake
		body_part.transform.position = new Vector3(xCounter, yCounter, zCounter);
		body.AddFirst (body_part);

		//Checking if apple is eaten
		if (body.First.Value.transform.position == Apple.transform.position) 
		{
			audio.Play ();
			Destroy (Apple);
			MakeApple();
			bodySize++;
		}
		
		print (body.Count);

		// After eating, bodySize has already grown, so for example 6 cubes with bodySize 6 keeps
		// the tail.
		if (body.Count > bodySize) 
		{
			Destroy (body.Last.Value);
			body.RemoveLast();
		}
		
	}
	
}
