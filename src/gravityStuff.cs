/*
 * Holds a public GConstant value; Start and Update do nothing.
 */
using UnityEngine;

public class gravityStuff : MonoBehaviour 
{
	public float GConstant;

	private void Start()
	{
		
	}

	private void Update()
	{
		
	}

}
