// The start: does Unity's part for the scripts in src/. It builds scene 0, plays it on the lines typed
// on standard input and prints what the screen would show after each line.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static GameObject actor;
	public static GameObject button;

	public static void Main(string[] args)
	{
		if(args.Length > 0 && args[0] == "android")
		{
			Application.platform = RuntimePlatform.Android;
		}
		Scene.Load(BuildScene);
		string line;
		while((line = Console.ReadLine()) != null)
		{
			Console.WriteLine(Play(line));
		}
	}

	/// <summary>
	/// Scene 0 as the scripts expect it, with every public field joined.
	/// </summary>
	public static void BuildScene()
	{
		GameObject wall = new GameObject("wall");
		wall.tag = "thing";
		wall.AddComponent<wallScript>();
		// The slots of a wall are 4 apart.
		wall.AddComponent<BoxCollider2D>().size = new Vector2(1, 4);
		GameObject background = new GameObject("background");
		background.tag = "thing";
		background.AddComponent<backgroundScript>();

		GameObject mainCamera = Add("Main Camera");
		mainCamera.AddComponent<cameraScript>();
		actor = Add("actor");
		actorScript script = actor.AddComponent<actorScript>();
		GameObject spawner = Add("spawner");
		mainSpawn spawn = spawner.AddComponent<mainSpawn>();
		spawn.actor = actor;
		spawn.background = background;
		spawn.wall = wall;

		script.windtxt = Add("wind");
		script.wndtxt = script.windtxt.AddComponent<Text>();
		script.scrtxt = Add("score").AddComponent<Text>();
		script.recscrtxt = Add("record").AddComponent<Text>();
		button = Add("restart");
		button.AddComponent<Button>();
		button.AddComponent<btnScript>();
		script.btn = button;
		script.mainCamera = mainCamera;
		script.mainSpawner = spawner;
		script.mainBackground = background;
	}

	private static GameObject Add(string name)
	{
		GameObject o = new GameObject(name);
		Scene.objects.Add(o);
		return o;
	}

	/// <summary>
	/// Runs one input line: "30 S", "10 W", "5 SW", "20", "15 touch 400 100", "click 700 100" or
	/// "button", and tells what shows after it.
	/// </summary>
	public static string Play(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int frames;
		int at = 1;
		if(words.Length == 0 || !int.TryParse(words[0], out frames))
		{
			frames = 1;
			at = 0;
		}
		string held = words.Length > at ? words[at] : "";
		Input.keys.Clear();
		Input.touches.Clear();
		Input.mouseButtonDown = false;
		if(held == "touch" || held == "click")
		{
			Vector2 point = new Vector2(float.Parse(words[at + 1], CultureInfo.InvariantCulture), float.Parse(words[at + 2], CultureInfo.InvariantCulture));
			if(held == "touch")
			{
				Input.touches.Add(new Touch { position = point });
			}
			else
			{
				Input.mouseButtonDown = true;
				Input.mousePosition = point;
			}
		}
		else if(held == "button")
		{
			// Unity's event system calls onClick on a click on the button, while it shows.
			if(button.activeSelf)
			{
				button.GetComponent<Button>().onClick.Invoke();
			}
		}
		else
		{
			foreach(char key in held.ToUpperInvariant())
			{
				if(key == 'S' || key == 'W')
				{
					Input.keys.Add(key == 'S' ? KeyCode.S : KeyCode.W);
				}
			}
		}
		for(int i = 0; i < frames; i++)
		{
			Scene.Frame();
		}
		return Show();
	}

	private static string Show()
	{
		Vector3 p = actor.transform.position;
		string shown = string.Format(CultureInfo.InvariantCulture, "frame {0} x {1:0.00} y {2:0.00}", Scene.frame, p.x, p.y);
		float wallX = float.MaxValue;
		foreach(GameObject o in Scene.objects)
		{
			Text text = o.GetComponent<Text>();
			if(text != null && o.activeSelf && text.text != "")
			{
				shown += " | " + text.text;
			}
			if(o.GetComponent<wallScript>() != null && o.transform.position.x > p.x && o.transform.position.x < wallX)
			{
				wallX = o.transform.position.x;
			}
		}
		if(button.activeSelf)
		{
			shown += " | restart button";
		}
		if(wallX < float.MaxValue)
		{
			shown += " | wall " + wallX.ToString(CultureInfo.InvariantCulture) + " gap " + WallGap(wallX);
		}
		return shown;
	}

	/// <summary>
	/// The y of the slot that holds no block in the wall at x; slots run from y 20 down to y -16.
	/// </summary>
	public static int WallGap(float x)
	{
		for(int y = 20; y >= -16; y -= 4)
		{
			if(Scene.objects.Find(o => o.GetComponent<wallScript>() != null && o.transform.position.x == x && o.transform.position.y == y) == null)
			{
				return y;
			}
		}
		return 0;
	}
}
