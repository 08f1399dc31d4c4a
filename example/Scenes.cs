using System;
using EasyRoads3D;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part in building scenes: each builder makes a scene's objects as its scene file
/// would, creating the game's scripts and setting their public fields.
/// </summary>
public static class Scenes
{
	public static void Load (string level)
	{
		if (level == "Mainpage")
			Mainpage ();
		else if (level == "LevelSelection")
			LevelSelection ();
		else
			Race ();
	}

	public static void Mainpage ()
	{
		Camera camera = MainCamera (new Vector3 (0, 1, -10));
		GameObject[] cars = new GameObject[4];
		for (int i = 0; i < cars.Length; i++) {
			cars[i] = new GameObject ("car" + (i + 1));
			cars[i].AddComponent<Animator> ();
			cars[i].AddComponent<Collider> ().radius = 2;
			cars[i].SetActive (i == 0);
		}
		GameObject fade = new GameObject ("fade");
		fade.AddComponent<Renderer> ();
		fadde fader = fade.AddComponent<fadde> ();
		next nT = new GameObject ("next").AddComponent<next> ();
		nT.cars = cars;
		nT.Locked = new GameObject ("Locked");
		nT.Locked.SetActive (false);
		nT.fades = fade;
		fader.nT = nT;
		GameObject menu = new GameObject ("menu");
		menuscript m = menu.AddComponent<menuscript> ();
		m.sL = menu.AddComponent<SwapLevel> ();
		m.sL.cars = cars;
		m.sL.nT = nT;
		m.sL.cameras = camera.gameObject;
		m.sL.fades = fade;
		m.sL.fade = fader;
		m.sW = menu.AddComponent<SwapLevelWeb> ();
		m.sW.cars = cars;
		m.cS = menu.AddComponent<carSelect> ();
		m.cS.mC = m;
		m.buttonset = new GameObject ("buttonset");
		m.buttonset.AddComponent<Animator> ();
		m.unlock = new GameObject ("unlock");
		m.fade = fade;
		m.nT = nT;
		m.loading = new GameObject ("loading");
		m.Lock = nT.Locked;
	}

	public static void LevelSelection ()
	{
		TrackMenuScript track = new GameObject ("TrackMenu").AddComponent<TrackMenuScript> ();
		track.totalLap = Label ("totalLap");
		track.left = new GameObject ("leftArrow");
		track.right = new GameObject ("RightArrow");
		track.BestTime = Label ("BestTime");
		track.demo = Label ("demo");
		track.Loading = new GameObject ("Loading");
		track.lS = new GameObject ("previews").AddComponent<SwapLevelWeb> ();
		track.lS.cars = new GameObject[9];
		for (int i = 0; i < 9; i++)
			track.lS.cars[i] = new GameObject ("Level" + (i + 1) + " preview");
		track.lW = new GameObject ("LevelWallet").AddComponent<LevelWallet> ();
	}

	// Level1 to Level9: a looping track of eight checkpoints on a circle, the lap line at its start.
	public static void Race ()
	{
		carenabler enabler = new GameObject ("carenabler").AddComponent<carenabler> ();
		RCCCarCamera chase = MainCamera (new Vector3 (100, 5, -10)).gameObject.AddComponent<RCCCarCamera> ();
		getready ready = new GameObject ("getready").AddComponent<getready> ();
		ready.count = Label ("count");
		ready.cc = enabler;
		GameObject path = At (new GameObject ("path"), OnTrack (0, 100));
		for (int k = 1; k <= 8; k++)
			At (new GameObject ("checkpoint" + k), OnTrack (k * MathF.PI / 4, 100)).transform.parent = path.transform;
		GameObject line = At (new GameObject ("lap line"), OnTrack (0, 100));
		line.tag = "lap";
		Collider trigger = line.AddComponent<Collider> ();
		trigger.radius = 8;
		trigger.isTrigger = true;
		ranksinlap results = new GameObject ("ranksinlap").AddComponent<ranksinlap> ();
		results.rankingCollection = new GameObject ("results");
		results.rows = new Text[5];
		for (int i = 0; i < 5; i++)
			results.rows[i] = Label ("row" + (i + 1), results.rankingCollection.transform);
		results.rankingCollection.SetActive (false);

		aitimer[] ai = new aitimer[4];
		float[] speeds = { 110, 95, 90, 80 };
		for (int i = 0; i < ai.Length; i++) {
			GameObject car = Car<AIC> ("AI" + (i + 1), path, speeds[i], 96 + 4 * i);
			ai[i] = car.AddComponent<aitimer> ();
			ai[i].rl = results;
			ai[i].cD = car.AddComponent<calculatedist> ();
			ai[i].cD.pathgameobject = path;
			ai[i].cD.distFromPath = 20;
		}
		ready.AICarmovement1 = ai[0].GetComponent<AIC> ();
		ready.AICarmovement2 = ai[1].GetComponent<AIC> ();
		ready.AICarmovement3 = ai[2].GetComponent<AIC> ();
		ready.AICarmovement4 = ai[3].GetComponent<AIC> ();

		GameObject hud = new GameObject ("hud");
		Text speed = Label ("speed", hud.transform), laps = Label ("laps", hud.transform);
		Text clock = Label ("clock", hud.transform), last = Label ("last lap", hud.transform);
		GameObject[] cars = new GameObject[6];
		for (int i = 0; i < cars.Length; i++) {
			GameObject car = cars[i] = Car<RCCCarControllerV2> ("car" + (i + 1), path, 100, 100);
			new GameObject ("steer").transform.parent = car.transform;
			lapmanager lM = car.AddComponent<lapmanager> ();
			lM.lT = car.AddComponent<lapTimer> ();
			lM.dC = car.AddComponent<democheck> ();
			wrongway warning = car.AddComponent<wrongway> ();
			warning.warning = new GameObject ("wrong way");
			warning.warning.transform.parent = car.transform;
			lM.rK = car.AddComponent<ranking> ();
			RCCCarCameraConfig config = car.AddComponent<RCCCarCameraConfig> ();
			config.distance = 6 + i;
			config.height = 2 + i;
			lM.CurrentSpeed = speed;
			lM.LapTimer = laps;
			lM.cc2 = car.GetComponent<RCCCarControllerV2> ();
			lM.rL = results;
			lM.guiStyle = new GUIStyle ();
			lM.lT.CurrentTime = clock;
			lM.lT.BestTime = last;
			lM.lT.dC = lM.dC;
			lM.dC.checkpointpaths = new[] { path };
			lM.rK.ai = ai;
		}
		enabler.cars = chase.cars = cars;
		enabler.text = hud.transform;

		RoadObjectScript road = new GameObject ("road").AddComponent<RoadObjectScript> ();
		road.materialType = 1;
		road.surfaceOpacity = 0.6f;
		GameObject marker = new GameObject ("marker");
		marker.AddComponent<MarkerScript> ().objectScript = road;
		GameObject surface = new GameObject ("surface");
		surface.transform.parent = marker.transform;
		surface.AddComponent<Renderer> ();
		surface.AddComponent<SurfaceScript> ();
	}

	static GameObject Car<T> (string name, GameObject path, float topSpeed, float radius) where T : RCCCarControllerV2, new ()
	{
		GameObject car = At (new GameObject (name), OnTrack (0.15f, radius));
		car.AddComponent<Rigidbody> ();
		car.AddComponent<Collider> ().radius = 2;
		T drive = car.AddComponent<T> ();
		drive.path = path;
		drive.topSpeed = topSpeed;
		return car;
	}

	// A point on a circle round the origin; the angle grows in the direction of the race.
	static Vector3 OnTrack (float angle, float radius)
	{
		return new Vector3 (radius * MathF.Cos (angle), 0, radius * MathF.Sin (angle));
	}

	static GameObject At (GameObject o, Vector3 position)
	{
		o.transform.position = position;
		return o;
	}

	static Camera MainCamera (Vector3 position)
	{
		GameObject camera = At (new GameObject ("Main Camera"), position);
		camera.tag = "MainCamera";
		return camera.AddComponent<Camera> ();
	}

	static Text Label (string name, Transform parent = null)
	{
		GameObject o = new GameObject (name);
		o.transform.parent = parent;
		return o.AddComponent<Text> ();
	}
}
