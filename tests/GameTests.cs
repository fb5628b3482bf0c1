/*
 * Each test drives scene 0 through Program.Play and checks the text Show returns, the actor's
 * position, the scene objects and the score.txt file in the working directory. NewGame resets the
 * platform, removes score.txt, rebuilds the scene and runs one empty frame so that every Start has
 * run; Fly then plays its lines on top. Scene, Input, Application.platform and score.txt are
 * shared static state, so every test starts from NewGame, Fly or Scene.Load.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in holds one scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	// Glides, lets the wind run out, then flaps once with the nose level.
	private static readonly string[] toFirstFlap = {"30 S", "40 W", "5", "1 W"};

	/// <summary>
	/// A fresh scene 0 with no score.txt, after its first frame.
	/// </summary>
	private static string NewGame(RuntimePlatform platform)
	{
		// The platform must be set before Scene.Load, because the first frame's Start calls read
		// it.
		Application.platform = platform;
		// With no score.txt, the first frame writes a fresh record of "0", which the start test
		// expects.
		File.Delete("score.txt");
		Scene.Load(Program.BuildScene);
		// One frame with nothing held, so every Start has run before the test's own input.
		return Program.Play("1");
	}

	/// <summary>
	/// Program.actor is read after the last line, so after a reload it is the new scene's actor.
	/// </summary>
	private static Vector3 Fly(params string[] lines)
	{
		NewGame(RuntimePlatform.WindowsPlayer);
		foreach(string line in lines)
		{
			Program.Play(line);
		}
		return Program.actor.transform.position;
	}

	private static Vector3[] Walls()
	{
		return Scene.objects.Where(o => o.GetComponent<wallScript>() != null).Select(o => o.transform.position).ToArray();
	}

	[Fact]
	public void PurchaseCheckTakesOnlyTheTestSku()
	{
		GoogleMobileAdsDemoHandler handler = new GoogleMobileAdsDemoHandler();
		Assert.True(handler.IsValidPurchase("android.test.purchased"));
		Assert.False(handler.IsValidPurchase("Android.Test.Purchased"));
		Assert.False(handler.IsValidPurchase(null));
	}

	[Fact]
	public void StartMakesTheRecordLaysTwoWallsAndShowsTheHud()
	{
		string shown = NewGame(RuntimePlatform.WindowsPlayer);
		Assert.Equal("0", File.ReadAllText("score.txt"));
		// Scene.frame keeps counting across loads, so the expected text uses its current value.
		Assert.Equal("frame " + Scene.frame + " x 0.00 y 0.00 | Wind : 0 | Score : 1 | wall 15 gap -8", shown);
		Assert.Equal(9, Walls().Count(w => w.x == 15));
		Assert.Equal(9, Walls().Count(w => w.x == 30));
		Assert.Contains(Program.WallGap(30), new[] {-8, 0, 8, -4, 4});
	}

	[Fact]
	public void KeysGlideAndFlapOncePerPress()
	{
		NewGame(RuntimePlatform.WindowsPlayer);
		Assert.Contains("Wind : 7", Program.Play("30 S"));
		Assert.True(Program.actor.transform.position.y < -1);
		Assert.Contains("Wind : 6", Program.Play("30"));
		// eulerAngles folds z into 0 up to 360, so a level nose reads 0, not 360.
		Assert.Equal(0, Program.actor.transform.eulerAngles.z);
		Assert.Contains("Wind : 0", Program.Play("40 W"));

		float flapped = Fly(toFirstFlap.Append("20").ToArray()).y;
		// W is still held from "1 W", so keysBefore holds W and GetKeyDown stays false: no second
		// flap, hence flapped equals held.
		float held = Fly(toFirstFlap.Append("20 W").ToArray()).y;
		float unflapped = Fly("30 S", "40 W", "5", "1", "20").y;
		Assert.Equal(flapped, held);
		Assert.True(flapped > unflapped + 1);
	}

	[Fact]
	public void LowerTouchGlidesAndUpperTouchLowersTheWind()
	{
		NewGame(RuntimePlatform.Android);
		// y 100 falls in the lower part of the 600-high screen and y 500 in the upper part.
		Assert.Contains("Wind : 3", Program.Play("15 touch 400 100"));
		Assert.True(Program.actor.transform.position.x > 1);
		Assert.Contains("Wind : 1", Program.Play("10 touch 400 500"));
	}

	[Fact]
	public void CrashEndsTheRunAndKeepsTheBestScore()
	{
		Vector3 crashed = Fly(toFirstFlap.Concat(new[] {"20", "1 W", "60"}).ToArray());
		Assert.InRange(crashed.x, 14, 15);
		Assert.Equal("15", File.ReadAllText("score.txt"));
		Assert.EndsWith("Record score : 15 | restart button | wall 15 gap -8", Program.Play("10 S"));
		// After the crash, ten more frames with S held leave the actor where it stopped.
		Assert.Equal(crashed, Program.actor.transform.position);

		// score.txt is kept, so the reloaded scene still shows the record 15.
		Scene.Load(Program.BuildScene);
		Assert.Contains("Score : 4 | Record score : 15 | restart button", Program.Play("100 S"));
		Assert.True(Program.actor.transform.position.y < -11);
		Assert.Equal("15", File.ReadAllText("score.txt"));
	}

	[Fact]
	public void RestartReloadsTheSceneAndKeepsTheRecord()
	{
		NewGame(RuntimePlatform.WindowsPlayer);
		Program.Play("100 S");
		GameObject crashed = Program.actor;
		Program.Play("click 100 100");
		Assert.Same(crashed, Program.actor);
		// The reload takes effect at the end of the frame, when BuildScene assigns a new
		// Program.actor.
		Program.Play("click 700 100");
		Assert.NotSame(crashed, Program.actor);
		Assert.Equal(new Vector3(0, 0, 0), Program.actor.transform.position);
		Program.Play("100 S");
		crashed = Program.actor;
		Program.Play("button");
		Assert.NotSame(crashed, Program.actor);
		Assert.Equal("4", File.ReadAllText("score.txt"));

		NewGame(RuntimePlatform.Android);
		// After 100 frames on Android the button is not shown yet; one more frame shows it.
		Assert.DoesNotContain("restart button", Program.Play("100 touch 400 100"));
		Assert.Contains("restart button", Program.Play("1"));
		crashed = Program.actor;
		Program.Play("1 touch 700 100");
		Assert.NotSame(crashed, Program.actor);
	}

	[Fact]
	public void CameraFollowsWithinTwoOfTheMiddle()
	{
		Assert.True(Fly(toFirstFlap.Append("30").ToArray()).y > 3);
		Assert.Equal(2, Scene.objects.Find(o => o.name == "Main Camera").transform.position.y);
		Assert.True(Fly("100 S").y < -11);
		Transform view = Scene.objects.Find(o => o.name == "Main Camera").transform;
		Assert.Equal(-2, view.position.y);
		Assert.Equal(-10, view.position.z);
		Assert.InRange(view.position.x, Program.actor.transform.position.x - 0.5, Program.actor.transform.position.x);
	}

	[Fact]
	public void SpawnerLaysAheadAndCleansUpBehind()
	{
		NewGame(RuntimePlatform.WindowsPlayer);
		// Placing the actor at x 120 directly lets the spawner lay tiles and walls ahead of it
		// within ten frames.
		Program.actor.transform.position = new Vector3(120, 0, 0);
		Program.Play("10");
		float[] tiles = Scene.objects.Where(o => o.GetComponent<backgroundScript>() != null).Select(o => o.transform.position.x).ToArray();
		Assert.Equal(new float[] {0, 49, 98, 147}, tiles);
		float[] walls = Walls().Select(w => w.x).Distinct().ToArray();
		Assert.DoesNotContain(15, walls);
		Assert.Equal(30, walls[0]);
		Assert.True(walls.Last() > 120);
		// The last gap between walls is narrower than the gap between the second and third walls.
		Assert.True(walls[walls.Length - 1] - walls[walls.Length - 2] < walls[2] - walls[1]);

		Program.Play("1 S");
		Assert.True(Program.actor.transform.position.x > 120.105);
	}
}
