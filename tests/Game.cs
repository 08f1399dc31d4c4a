using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// The scripts and the stand-in share static state, so each test starts clean, one at a time.
static class Game
{
	public static void Load (string scene, params (string key, int value)[] prefs)
	{
		PlayerPrefs.DeleteAll ();
		foreach ((string key, int value) in prefs)
			PlayerPrefs.SetInt (key, value);
		Time.time = 0;
		Time.timeScale = 1;
		Engine.Build = Scenes.Load;
		Engine.Load (scene);
	}

	public static void Open (string scene, params (string key, int value)[] prefs)
	{
		Load (scene, prefs);
		Engine.Frame ();
	}

	public static void Until (Func<bool> done)
	{
		while (!done ()) {
			Assert.True (Time.time < 300, "timed out");
			Engine.Frame ();
		}
	}
}
