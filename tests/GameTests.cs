/*
 * Xunit tests that drive the stubbed engine frame by frame and check three things: the menu's
 * scaled start button, a traffic car's scoring and crash, and where the generator spawns cars.
 * Each test first sets the shared static state it needs, such as screen size, scene or score.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void MenuStartButtonIsScaled()
	{
		Screen.width = 1600;
		Screen.height = 720;
		Application.LoadLevel("menu");
		new GameObject().AddComponent<MainMenu>();
		// The 1101 tap comes first because a hit loads another level and clears the menu. On a
		// 1600-wide screen, 1099 hits and 1101 misses, so the button ends at 1100, which is 550 in
		// the 800 layout.
		foreach (var (x, level) in new[] { (1101, "menu"), (1099, "selectcar") })
		{
			Input.tap = new(x, 300, 0);
			MonoBehaviour.Frame(1);
			Assert.Equal(level, Application.loadedLevelName);
		}
	}

	[Fact]
	public void TrafficCarDrivesScoresWhenPassedAndLeavesOnCrash()
	{
		GameInfo.score = 0;
		var generator = Program.Road();
		generator.transform.position.z = 21;
		foreach (var z in new[] { -9, 1, 50, 53 })
			Object.Instantiate(generator.car1, new(0, 0, z), new());
		MonoBehaviour.Frame(0.5f);
		Assert.Equal(10, GameInfo.score);
		// Of the four cars, exactly one is left in the scene after the half-second frame, and it
		// sits at y -5.
		Assert.Equal(-5, Assert.Single(GameObject.scene[1..]).transform.position.y);
	}

	[Fact]
	public void GeneratorSendsCarsIntoTwoLanesOncePastZ245()
	{
		var generator = Program.Road();
		foreach (var z in new[] { 245, 246 })
		{
			// This also checks that twenty frames at z 245 spawned nothing.
			Assert.Single(GameObject.scene);
			generator.transform.position.z = z;
			for (int frame = 0; frame < 20; frame++)
				MonoBehaviour.Frame(1);
		}
		Assert.NotEmpty(GameObject.scene[1..]);
		// Spawned cars sit at x 194 or 206, with z from 336 up to but not including 406.
		Assert.All(GameObject.scene[1..], car => Assert.True(car.transform.position.x is 194 or 206 && car.transform.position.z is >= 336 and < 406));
	}
}
