using UnityEngine;

/// <summary>
/// Plays the player's part through the stand-in's input, one frame a touch or a mouse button, and
/// lets time pass.
/// </summary>
public static class Player
{
	public static T Find<T> (string name)
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	public static void Wait (float seconds)
	{
		for (float t = 0; t < seconds; t += Time.deltaTime)
			Engine.Frame ();
	}

	// A finger that goes down at x and lifts at toX, across the middle of the screen.
	public static void Swipe (float x, float toX)
	{
		Finger (TouchPhase.Began, x);
		Finger (TouchPhase.Ended, toX);
	}

	static void Finger (TouchPhase phase, float x)
	{
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2 (x, 360) } };
		Input.mousePosition = new Vector3 (x, 360, 0);
		Engine.Frame ();
	}

	// The mouse button goes down at x and up at toX; a click when both are the same.
	public static void Drag (float x, float toX)
	{
		Input.mousePosition = new Vector3 (x, 360, 0);
		Input.mouseDown = true;
		Engine.Frame ();
		Input.mousePosition = new Vector3 (toX, 360, 0);
		Input.mouseUp = true;
		Engine.Frame ();
	}
}
