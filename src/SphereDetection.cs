using UnityEngine;


public class SphereDetection : MonoBehaviour
{
	/// <summary>
	/// With the default 10, the interval is 0.1 / 10 = 0.01 seconds.
	/// </summary>
	public float sampleRate = 10;

	private void Start()
	{
		// Runs the detection repeatedly, 0.1 / sampleRate seconds apart
		InvokeRepeating("Detects", 0, 0.1f / sampleRate);
	}

	private void FixedUpdate()
	{
		
	}

	private void Detects()
	{
		//Searches for objects in a radius of 2 units and places them in an array
		var allInRange = Physics.OverlapSphere(transform.position, 2);
		
		for (var i = 0; i < allInRange.Length; i++)
		{
			print(allInRange[i].gameObject.name);
			// This replaces any existing velocity with 1 unit per second straight up.
			if (allInRange[i].rigidbody != null)
			{
				allInRange[i].gameObject.transform.rigidbody.velocity = new Vector3(0,1,0);
			}
		}
	}
}
