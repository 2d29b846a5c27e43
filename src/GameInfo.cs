/*
 * Keeps the score in one static field; LoadInformation overwrites it from the saved "score" value.
 */
using UnityEngine;

public static class GameInfo
{
	public static int score;

	public static void LoadInformation()
	{
		score = PlayerPrefs.GetInt("score");
	}
}
