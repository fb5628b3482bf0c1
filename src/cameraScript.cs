/*
 * Follows the position last sent by getPosition each frame, clamping y to -2 through 2 and fixing
 * z at -10.
 */
using UnityEngine;

public class cameraScript : MonoBehaviour {

	private Vector2 cameraPosition;

	void Start () 
	{
		
	}

	void Update () 
	{
		if(cameraPosition.y < -2)
		{
			cameraPosition.y = -2;
		}
		if(cameraPosition.y > 2)
		{
			cameraPosition.y = 2; 
		}
		transform.position = new Vector3(cameraPosition.x, cameraPosition.y, -10);
	}

	void getPosition(Vector2 actorPosition)
	{
		cameraPosition = actorPosition;
	}
}
