/*
 * Start, Update and the getPosition message receiver all have empty bodies.
 */
using UnityEngine;

public class backgroundScript : MonoBehaviour 
{

	void Start () 
	{
		
	}

	void Update () 
	{
	
	}

	void getPosition(Vector2 actorPosition)
	{
		
	}
}
