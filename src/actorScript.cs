/*
 * Runs the player's character each frame. It reads screen halves on Android or the S and W keys on
 * Windows, switches between a wind-driven glide and a flapping fall, then turns and moves the
 * object. A run ends when the actor's point lands on a collider or leaves the band from -11 to 11
 * in y. While alive it sends its position to the camera, the spawner and every object tagged
 * "thing"; after death it keeps the best score in a file and shows the button.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class actorScript : MonoBehaviour 
{
	public GameObject btn;
	public GameObject windtxt;
	public Text wndtxt;
	public Text scrtxt;
	public Text recscrtxt;
	public GameObject mainCamera;
	public GameObject mainSpawner;
	public GameObject mainBackground;

	/// <summary>
	/// Copied from the transform before this frame's move, so the checks and messages below use the
	/// previous frame's place.
	/// </summary>
	private Vector2 actorPosition;
	/// <summary>
	/// Glide energy: grows while pitching down and drains otherwise; at zero or below the actor
	/// flaps instead of gliding.
	/// </summary>
	private float wind;
	/// <summary>
	/// Heading in degrees, held between -85 and 85; negative values point the nose down.
	/// </summary>
	private float rotAngle;
	private float speed; 
	private bool start;
	private bool dead;
	private float counter;
	private float plusSpeed;
	private bool flap = true;
	/// <summary>
	/// Makes sure the record file is compared and written only on the first dead frame.
	/// </summary>
	private bool firstdead = true;

	private string filePath;

	void Start()
	{
		// Seeding the file with 0 lets the int.Parse in Update read a number on the first death.
		filePath = Application.persistentDataPath + "/score.txt";
		if(!File.Exists(filePath))
		{
			File.WriteAllText(filePath, "0");
		}

		wndtxt = windtxt.GetComponent<Text>();
	}

	void Update () 
	{
		if(dead == true)
		{
			if(firstdead == true)
			{
				// Score is one more than the truncated x, so x 41.7 gives 42, which replaces a
				// stored 40.
				if(int.Parse(File.ReadAllText(filePath)) < (int)(actorPosition.x+1))
				{
					File.WriteAllText(filePath, ((int)actorPosition.x + 1)+string.Empty);
				}
			}
			recscrtxt.text = "Record score : " + File.ReadAllText(filePath);
			firstdead = false;
			recscrtxt.gameObject.SetActive(true);
			// On Android the button appears only once no finger is on the screen.
			if(Application.platform == RuntimePlatform.Android && Input.touchCount == 0)
			{
				btn.SetActive(true);
			}
			if(Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
			{
				btn.SetActive(true);
			}
		}
		if(dead == false)
		{
			recscrtxt.gameObject.SetActive(false);
			btn.SetActive(false);
			if(wind < 0)
			{
				wind = 0;
			}
			wndtxt.text = "Wind : " + (int)wind;
			scrtxt.text = "Score : " + (int)(actorPosition.x + 1);

			GameObject[] g = GameObject.FindGameObjectsWithTag("thing");
			for(int i = 0; i < g.Length; i++)
			{
				g[i].SendMessage("getPosition", actorPosition);
			}
			// Any 2D collider under the actor's point ends the run.
			if(Physics2D.OverlapPoint(actorPosition) != null)
			{
				dead = true;
			}
			Debug.DrawLine(actorPosition, actorPosition+Vector2.right);
	
			// Wind alone picks the mode each frame, so running out of wind turns gliding into
			// flapping.
			if(wind > 0)
			{
				flap = false;
			}
			if(wind <= 0)
			{
				flap = true;
			}

			if(Application.platform == RuntimePlatform.Android)
			{
				if(Input.touchCount > 0)
				{
					if(flap)
					{
						// A lower-half touch leaves flapping, and the glide block below adds wind
						// in the same frame, so the mode holds next frame.
						if(Input.GetTouch(0).position.y < Screen.height / 2)
						{
							flap = false;
							start = true;
						}
					}

					if(!flap && start)
					{
						if(Input.GetTouch(0).position.y < Screen.height / 2 && wind < 100)
						{
							wind += 16f * Time.deltaTime;
						}			
						if(Input.GetTouch(0).position.y > Screen.height / 2 && wind > 0)
						{
							wind -= 14f * Time.deltaTime;
						}
						if(Input.GetTouch(0).position.y < Screen.height / 2 && rotAngle > -85)
						{
							// Turning speeds up with the angle: from 0 the steps are 1, then 1.05,
							// then about 1.1 degrees per frame.
							rotAngle -= (Mathf.Abs(rotAngle)*0.05f+1f);
						}			
						if(Input.GetTouch(0).position.y > Screen.height / 2 && rotAngle < 85)
						{
							rotAngle += (Mathf.Abs(rotAngle)*0.05f+1f);
						}
						if(Input.GetTouch(0).position.y < Screen.height / 2 && Mathf.Abs(rotAngle) > 85)
						{
							rotAngle = -85;
						}
						if(Input.GetTouch(0).position.y > Screen.height / 2 && Mathf.Abs(rotAngle) > 85)
						{
							rotAngle = 85;
						}			
					}
				}
				if(!flap && start) 
				{		
					if(wind > 0 && Input.touchCount == 0)
					{
						wind -= 3f * Time.deltaTime;
					}
					if(Input.touchCount == 0 && rotAngle < 0)
					{
						// With no touch the nose eases back toward level, faster near level: at
						// -40 the step is 3.25, giving -36.75.
						rotAngle += ((85f - Mathf.Abs(rotAngle))*0.05f+1f);
					}
					if(Input.touchCount == 0 && rotAngle > 0)
					{
						rotAngle -= ((85f - Mathf.Abs(rotAngle))*0.05f+1f);
					}
					if(Input.touchCount == 0 && Mathf.Abs(rotAngle) < 5)
					{
						rotAngle = 0;
					}
				}
			
				counter += Time.deltaTime;
				if(flap && start)
				{
					if(speed > 0)
					{
						// Flap speed decays at 600 per second; once it is spent the nose drops 2
						// degrees per frame.
						speed -= 600f * Time.deltaTime;
					}
					if(speed <= 0)
					{
						rotAngle -= 2f;
					}
					rotAngle += speed *0.1f;	

					if(Input.touchCount > 0)
					{
						if(Input.GetTouch(0).position.y > Screen.height / 2 && counter > 0.1f) 
						{
							// Flaps lift more when pointing down: rotAngle -50 sets speed 150,
							// adding 15 degrees that frame.
							speed = -rotAngle*0.6f+120;
							counter = 0;
						}
					}
					if(rotAngle < -85)
					{
						rotAngle = -85;
					}
					if(rotAngle > 85)
					{
						rotAngle = 85;
					}
				}
			}

			if(Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
			{
				if(flap && Input.GetKey(KeyCode.S))
				{
					flap = false;
					start = true;
				}

				if(!flap && start) 
				{		
					if(wind > 0 && !Input.GetKey(KeyCode.S) && !Input.GetKey(KeyCode.W))
					{
						wind -= 3f * Time.deltaTime;
					}
					if(Input.GetKey (KeyCode.S) && wind < 100)
					{
						wind += 16f * Time.deltaTime;
					}			
					if(Input.GetKey (KeyCode.W) && wind > 0)
					{
						wind -= 14f * Time.deltaTime;
					}
					if(Input.GetKey (KeyCode.S) && rotAngle > -85)
					{
						rotAngle -= (Mathf.Abs(rotAngle)*0.05f+1f);
					}			
					if(Input.GetKey (KeyCode.W) && rotAngle < 85)
					{
						rotAngle += (Mathf.Abs(rotAngle)*0.05f+1f);
					}
					if(!Input.GetKey (KeyCode.S) && rotAngle < 0)
					{
						rotAngle += ((85f - Mathf.Abs(rotAngle))*0.05f+1f);
					}
					if(!Input.GetKey (KeyCode.W) && rotAngle > 0)
					{
						rotAngle -= ((85f - Mathf.Abs(rotAngle))*0.05f+1f);
					}
					if(!Input.GetKey (KeyCode.S) && !Input.GetKey (KeyCode.W) && Mathf.Abs(rotAngle) < 5)
					{
						rotAngle = 0;
					}
					if(Input.GetKey (KeyCode.S) && Mathf.Abs(rotAngle) > 85)
					{
						rotAngle = -85;
					}
					if(Input.GetKey (KeyCode.W) && Mathf.Abs(rotAngle) > 85)
					{
						rotAngle = 85;
					}
				}
				counter += Time.deltaTime;
				if(flap && start)
				{
					if(speed > 0)
					{
						speed -= 600f * Time.deltaTime;
					}
					if(speed <= 0)
					{
						rotAngle -= 2f;
					}
					rotAngle += speed *0.1f;	

					// Keyboard flaps need a fresh W press and 0.25 s since the last one, against
					// 0.1 s for touch.
					if(Input.GetKeyDown(KeyCode.W) && counter > 0.25f) 
					{
						speed = -rotAngle*0.6f+120;
						counter = 0;
					}
					if(rotAngle < -85)
					{
						rotAngle = -85;
					}
					if(rotAngle > 85)
					{
						rotAngle = 85;
					}
				}
			}

			transform.rotation = Quaternion.AngleAxis(rotAngle, Vector3.forward);
			actorPosition = transform.position;
			mainCamera.SendMessage("getPosition", actorPosition);

			if(start && !flap)
			{
				// Glide moves along the heading; the step is 0.1 plus 0.05 times the absolute sine
				// of the heading plus 0.01 per unit of plusSpeed, so at -30 degrees with plusSpeed
				// 0 it is 0.125.
				transform.position = Vector2.MoveTowards(actorPosition, actorPosition+Vector2.right
				                                         *Mathf.Cos(transform.eulerAngles.z*Mathf.PI/180)
				                                         +Vector2.up*Mathf.Sin(transform.eulerAngles.z*Mathf.PI/180), 
			                                         0.01f*plusSpeed+0.1f+0.05f*Mathf.Abs(Mathf.Sin(transform.eulerAngles.z*Mathf.PI/180)));
			}
			if(start && flap)
			{
				// Flapping moves right 0.1 per frame and up rotAngle/500, 0.17 at 85 degrees.
				transform.Translate(new Vector2(0.1f, rotAngle/500), Space.World);
			}

			// Hitting the ceiling pins y at 11 and kills the actor; falling below -11 also kills
			// it.
			if(actorPosition.y > 11)
			{
				transform.position = new Vector2(transform.position.x, 11);
				dead = true;
			}
			if(actorPosition.y < -11)
			{
				dead = true;
			}	

			mainSpawner.SendMessage("getPosition", actorPosition);
		}
	}

	void OnCollisionStay2D (Collision2D col)
	{
			
	}

	/// <summary>
	/// Message receiver setting plusSpeed, which enlarges the glide step.
	/// </summary>
	void thing(float a)
	{
		plusSpeed = a;
	}

}
