using UnityEngine;

public class wallScript : MonoBehaviour 
{
	
	void Start () 
	{
		
	}
	
	void Update () 
	{
		
	}
	
	void getPosition(Vector2 actorPosition) //receives the actor's position
	{
		// Walls more than 100 units behind the actor are removed.
		if (actorPosition.x - transform.position.x > 100) //if the actor gets to a point, the wall is useless in the scene, destroy it
		{
			Destroy (this.gameObject);
		}
	}
}
