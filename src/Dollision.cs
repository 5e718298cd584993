using System;
using UnityEngine;


public class Dollision : MonoBehaviour {

    public float speed;
    
    void Update () {
    
    }

    void OnCollisionEnter (Collision col)
    {
        System.Console.WriteLine("Collided with game object:");
        // Only an object whose name is exactly "Hole" survives contact; anything else that
        // collides is destroyed.
        if (col.gameObject.name != "Hole") 
        {
            print("Collided with game object:");
            print (col.gameObject);
            // Kills game object that the Dollision has touched (except for "Hole")
            Destroy (col.gameObject);
        }
    }
    
}
