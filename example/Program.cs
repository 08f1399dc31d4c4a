using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The start: plays Unity's part for one session, from the main page through a finished race and
// back, printing what the screen shows after each step.
Dictionary<string, string> saved = new Dictionary<string, string> ();
Engine.Build = Scenes.Load;
Engine.Load ("Mainpage");
Engine.Frame ();
menuscript menu = Player.Find<menuscript> ("menu");
Garage ("main page opens");
menu.garage ();
Engine.Frame ();
Garage ("garage");
Player.Swipe (900, 300);
Garage ("swipe left, fading");
Player.Wait (4.5f);
Garage ("fade done");
Player.Drag (640, 640);
Garage ("click the shown car");
menu.unlockcar ();
Garage ("unlock");
menu.settingbutton ();
Garage ("settings");
menu.buttonstart ();
Console.WriteLine ("start: loading " + On (menu.loading));
Engine.Frame ();
Engine.Frame ();
TrackMenuScript track = Player.Find<TrackMenuScript> ("TrackMenu");
Selection ("level selection opens");
Player.Drag (900, 300);
Selection ("drag left");
track.RightArrow ();
Engine.Frame ();
Selection ("right arrow");
track.Tplay ();
Console.WriteLine ("play: loading " + On (track.Loading));
Prefs ();
Engine.Frame ();
Engine.Frame ();

Console.WriteLine ("== " + Application.loadedLevelName);
ranksinlap results = Player.Find<ranksinlap> ("ranksinlap");
Transform player = Player.Find<carenabler> ("carenabler").playerCar;
lapmanager lM = player.GetComponent<lapmanager> ();
Text count = Player.Find<getready> ("getready").count;
string shown = "";
int laps = -1;
while (results.incre < 5 && Time.time < 300) {
	Engine.Frame ();
	if (count.enabled && count.text != shown)
		Console.WriteLine ("countdown: " + (shown = count.text));
	if (lM.counter != laps && player.GetComponent<RCCCarControllerV2> ().enabled) {
		laps = lM.counter;
		Console.WriteLine ($"HUD on {player.name}: {lM.CurrentSpeed.text} km/h, lap {lM.LapTimer.text}, lap clock {lM.lT.CurrentTime.text}, last lap {lM.lT.BestTime.text}");
	}
}
Engine.Frame ();
Console.WriteLine ("results panel " + On (results.rankingCollection) + ":");
foreach (Text row in results.rows)
	Console.WriteLine ("  " + row.text);
Console.WriteLine ("player's place: " + player.GetComponent<ranking> ().currentRank);
Prefs ();

Application.LoadLevel ("Mainpage");
Engine.Frame ();
Engine.Frame ();
Player.Find<menuscript> ("menu").buttonstart ();
Engine.Frame ();
Engine.Frame ();
Selection ("back to the level selection");

void Garage (string step)
{
	next nT = menu.nT;
	Animator car = nT.cars[nT.currentcar].GetComponent<Animator> ();
	Animator buttons = menu.buttonset.GetComponent<Animator> ();
	Console.WriteLine ($"{step}: shows {nT.cars[nT.currentcar].name}, lock {On (nT.Locked)}, unlock limit {nT.unlockLimit}, fade {On (nT.fades)}; "
		+ $"car forward {car.GetBool ("forward")}, reverse {car.GetBool ("reverse")}; "
		+ $"buttons up {buttons.GetBool ("upenable")}, down {buttons.GetBool ("downenable")}, setting {buttons.GetBool ("settingenable")}");
	Prefs ();
}

void Selection (string step)
{
	TrackMenuScript t = Player.Find<TrackMenuScript> ("TrackMenu");
	Console.WriteLine ($"{step}: shows {t.lS.cars[t.lS.currentcar].name}, laps {t.totalLap.text}, left arrow {On (t.left)}, right arrow {On (t.right)}, money {t.lW.Money}");
	Prefs ();
}

// The saved preferences that changed since the last look.
void Prefs ()
{
	foreach (string key in new[] { "car", "TotalLap", "Money", "CurrentLevel", "NewMoney", "UnlockLevel" }.Concat (Enumerable.Range (1, 9).Select (n => "Level" + n + "Best"))) {
		string value = PlayerPrefs.GetString (key) == "" ? PlayerPrefs.GetInt (key).ToString () : PlayerPrefs.GetString (key);
		if (saved.GetValueOrDefault (key, "0") != value)
			Console.WriteLine ($"  saved {key} = {saved[key] = value}");
	}
}

static string On (GameObject o)
{
	return o.activeSelf ? "on" : "off";
}
