/*
 * Scales a rect from an 800 by 480 layout to the current screen: x 550 at width 1600 becomes 1100.
 */
using UnityEngine;

public static class ScaledRect
{
	public static Rect Get(float x, float y, float width, float height)
	{
		return new Rect(x * Screen.width / 800, y * Screen.height / 480, width * Screen.width / 800, height * Screen.height / 480);
	}
}
