/*
 * Runs one headless session: taps the menu for a single frame, builds the road scene, then moves
 * the generator forward one unit per frame for 3000 frames and prints the score.
 */
using UnityEngine;

static class Program
{
	static void Main()
	{
		new GameObject().AddComponent<MainMenu>();
		Input.tap = new(400, 240, 0);
		MonoBehaviour.Frame(0.02f);
		var generator = Road();
		for (int frame = 0; frame < 3000; frame++)
		{
			generator.transform.position.z++;
			MonoBehaviour.Frame(0.02f);
		}
		System.Console.WriteLine("Score: " + GameInfo.score);
	}

	// The road is an engine scene, so it is built here.
	public static TrafficGenerator Road()
	{
		Application.LoadLevel("road");
		var car = new GameObject { tag = "TrafficCar" };
		car.AddComponent<TrafficCar>();
		car.AddComponent<Collider>();
		// Out of the scene list, Frame never starts or updates this template, but every public
		// generator field set below still holds it.
		Object.Destroy(car);
		var generator = new GameObject { tag = "Player", transform = { position = new(200, 0, 0) } }.AddComponent<TrafficGenerator>();
		foreach (var field in typeof(TrafficGenerator).GetFields())
			field.SetValue(generator, car);
		return generator;
	}
}
