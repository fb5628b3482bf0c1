using UnityEngine;


public class mainSpawn : MonoBehaviour 
{
	public GameObject actor;
	public GameObject background;
	public GameObject wall;
	private int wallCount = 0; //wall spawn counter
	private int sceneryCount =0 ; // scenery spawn counter
	private float plusSpeed; // got to count the way up to 10
	private float spacingCut; //shortens the gap between walls as more walls spawn, capped at 7.5
	private float nextWallX = 15; //position of walls
	void Start () 
	{
		// Start places two walls before any getPosition message, so the first wall always has its
		// gap at slot 7.
		spawnWallBot (7, 10); //spawn the first wall
		int a = Random.Range (0, 5); //1 of the 5 walls
		if (a == 0) {
			spawnWallBot (7, 10);
		} 
		if (a == 1) {
			spawnWallBot (5, 10);
		}
		if (a == 2) {
			spawnWallBot (3, 10);
		}
		if(a == 3)
		{
			spawnWallBot (6, 10);
		}
		if(a == 4)
		{
			spawnWallBot (4, 10);
		}
	}
	 
	void Update ()
	{
		// Both values grow by 0.1 per wall spawned: after 30 walls they are 3, and the spacing 15
		// - spacingCut is 12.
		plusSpeed = wallCount / 10f;
		spacingCut = wallCount / 10f;

		// The cap keeps the spacing at least 7.5 units, so walls never overlap or reverse.
		if (spacingCut >= 7.5f) 
		{
			spacingCut = 7.5f;
		}

		if(plusSpeed >= 10)
		{
			plusSpeed = 10;
		}

		actor.SendMessage ("thing", plusSpeed); //send message to the actor to get the balloon speed
	}

	void getPosition(Vector2 actorPosition) //receives the actor's position and spawns walls and scenery ahead of it
	{
		// Scenery tiles are 49 wide; a new tile is laid once the actor passes the start of the
		// last one, e.g. tile 2 at x 98 when x exceeds 49.
		if (actorPosition.x > sceneryCount * 49 - 49) //spawn scenery
        {
			Instantiate (background, new Vector3 (sceneryCount * 49, 0, 0), new Quaternion(0,0,0,0)); //49 is the width of the background
			sceneryCount = sceneryCount + 1;
		}

		// The threshold uses the current spacing, so it shrinks with count and walls arrive
		// faster.
		if (actorPosition.x > wallCount * (15 - spacingCut)) //spawn walls
		{
			int a = Random.Range (0, 5); 
			if (a == 0) {
				spawnWallBot (7, 10);
			} 
			if (a == 1) {
				spawnWallBot (5, 10);
			}
			if (a == 2) {
				spawnWallBot (3, 10);
			}
			if(a == 3)
			{
				spawnWallBot (6, 10);
			}
			if(a == 4)
			{
				spawnWallBot (4, 10);
			}
			wallCount = wallCount + 1;
		}
	}

	void spawnWallBot (int k, int h)
	{
		for (int a = 0; a < h; a++) { //one block for each of the h positions
			// With h = 10, k * h / 10 is k, so slot k (0 to 9) is left open; slots run from y 20
			// down to y -16 in steps of 4.
			if (a != k * h / 10) { //basically block a hole a place
				Instantiate (wall, new Vector3 (nextWallX, 20 - 4 * a, 0), new Quaternion (0, 0, 0, 0));
			}
	
		}
		// nextWallX advances after every wall, so the spacing used is the one in force when the wall
		// was built.
		nextWallX = nextWallX + (15f - spacingCut); //place the next wall after a little gap        
		
	}

	void spawnWallBot (int k, int k1, int h)
	{
		for (int a = 0; a < 10; a++) { //one block for each of the 10 positions
			if (a != k && a != k1) {//basically block 2 holes a place
				Instantiate (wall, new Vector3 (nextWallX, 20 - 4 * a, 0), new Quaternion (0, 0, 0, 0));
			}

		}
		nextWallX = nextWallX + (15f - spacingCut); //place the next wall after a little gap        
		
	}

	void spawnWallBot (int k, int k1, int k2, int h)
	{
		for (int a = 0; a < 10; a++) { //one block for each of the 10 positions
			if (a != k && a != k1 && a!= k2) {//basically block 3 holes a place
				Instantiate (wall, new Vector3 (nextWallX, 20 - 4 * a, 0), new Quaternion (0, 0, 0, 0));
			}

		}       
		nextWallX = nextWallX + (15f - spacingCut); //place the next wall after a little gap        
		
	}
}
