/*
 * Plays the example's scenes Mainpage, LevelSelection and Level1 by calling the handlers a button,
 * swipe or click would reach, then asserts on the active flags, animator bools, texts and
 * PlayerPrefs those handlers leave. Each test begins with Game.Open or Load, which wipe
 * PlayerPrefs and reset Time, so the tuples passed in are the only saved values a test sees. Game
 * time moves only through Engine.Frame, Player.Wait and Until, so an assertion sees the state of
 * the last frame run. A level asked for by a script is in place only after the next Engine.Frame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

// One test a job of ../shared/GAME.md, through the example's scenes, as a player would.
public class JobTests
{
	/// <summary>
	/// These are properties rather than fields, so each use looks the object up again in whatever
	/// scene is loaded now; this is why the finish test fetches its lapmanager again after
	/// reopening Level1.
	/// </summary>
	static menuscript Menu { get { return Player.Find<menuscript> ("menu"); } }
	static TrackMenuScript Track { get { return Player.Find<TrackMenuScript> ("TrackMenu"); } }
	static Transform PlayerCar { get { return Player.Find<carenabler> ("carenabler").playerCar; } }

	[Fact]
	public void MainPageOpensWithPanelsHiddenAndCameraOnTheShownCar ()
	{
		Open ("Mainpage");
		menuscript m = Menu;
		Assert.False (m.loading.activeSelf || m.fade.activeSelf || m.unlock.activeSelf);
		Assert.False (m.sL.enabled || m.sW.enabled || m.cS.enabled || m.nT.enabled);
		Assert.Same (m.nT.cars[0].transform, Camera.main.transform.parent);
	}

	[Fact]
	public void GarageBackAndSettingsSetTheAnimators ()
	{
		Open ("Mainpage");
		menuscript m = Menu;
		Animator buttons = m.buttonset.GetComponent<Animator> (), car = m.nT.cars[0].GetComponent<Animator> ();
		m.garage ();
		Assert.True (buttons.GetBool ("downenable") && car.GetBool ("reverse") && m.cS.enabled);
		m.settingbutton ();
		Assert.True (buttons.GetBool ("settingenable") && !buttons.GetBool ("downenable") && !m.cS.enabled);
		m.back ();
		Assert.True (buttons.GetBool ("upenable") && car.GetBool ("forward") && !car.GetBool ("reverse"));
	}

	[Fact]
	public void UnlockRaisesTheLimitAndHidesTheLock ()
	{
		Open ("Mainpage");
		Menu.Lock.SetActive (true);
		Menu.unlockcar ();
		Assert.Equal (4, Menu.nT.unlockLimit);
		Assert.False (Menu.Lock.activeSelf);
	}

	[Fact]
	public void StartShowsLoadingThenLoadsTheLevelSelection ()
	{
		Open ("Mainpage");
		Menu.buttonstart ();
		Assert.True (Menu.loading.activeSelf);
		// buttonstart shows the loading panel at once, but the scene switch lands only on this
		// frame, so the panel can be checked in between.
		Engine.Frame ();
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void TouchSwipeFadesInStepsTheCarAndFadesOut ()
	{
		Open ("Mainpage");
		next nT = Menu.nT;
		Menu.garage ();
		Player.Wait (3.5f);
		// A swipe from x 900 to x 300, right to left, steps forward; RuleTests swipes the other
		// way to step back.
		Player.Swipe (900, 300);
		Assert.True (nT.fades.activeSelf && nT.prevornext);
		// The swipe only starts the fade; the index stays 0 until the next two seconds pass, and
		// the fade panel is gone after two more.
		Assert.Equal (0, nT.currentcar);
		Player.Wait (2);
		Assert.Equal (1, nT.currentcar);
		Assert.True (nT.cars[1].activeSelf && !nT.cars[0].activeSelf);
		Player.Wait (2);
		Assert.False (nT.fades.activeSelf);
	}

	[Fact]
	public void ArrowButtonsStepTheCarAndMoveTheCamera ()
	{
		Open ("Mainpage");
		SwapLevel sL = Menu.sL;
		sL.next ();
		Assert.Equal (1, sL.nT.currentcar);
		Assert.Same (sL.cars[1].transform, Camera.main.transform.parent);
		Menu.garage ();
		Engine.Frame ();
		Assert.Same (sL.cars[1].transform, sL.cameras.transform.parent);
		sL.prev ();
		Assert.Equal (0, sL.nT.currentcar);
		Assert.True (sL.cars[0].activeSelf && !sL.cars[1].activeSelf);
	}

	[Fact]
	public void MouseDragStepsThePickerAndAClickDoesNot ()
	{
		Open ("LevelSelection");
		SwapLevelWeb picker = Track.lS;
		Player.Drag (900, 300);
		Assert.Equal (1, picker.currentcar);
		Assert.True (picker.cars[1].activeSelf && !picker.cars[0].activeSelf);
		// A drag that starts and ends on the same point counts as a click and leaves the index at
		// 1.
		Player.Drag (500, 500);
		Assert.Equal (1, picker.currentcar);
		Player.Drag (300, 900);
		Assert.Equal (0, picker.currentcar);
	}

	[Fact]
	public void TheLockShowsOnLockedCarsOnly ()
	{
		Open ("Mainpage");
		next nT = Menu.nT;
		nT.nexts ();
		nT.nexts ();
		Assert.False (nT.Locked.activeSelf);
		// From 0, the third step reaches index 3, the first locked car; indices 0 to 2 show no
		// lock.
		nT.nexts ();
		Assert.True (nT.Locked.activeSelf);
		nT.prev ();
		Assert.False (nT.Locked.activeSelf);
	}

	[Fact]
	public void ClickingACarSavesItLeavesTheGarageAndTheRaceDrivesIt ()
	{
		Open ("Mainpage");
		Menu.garage ();
		Engine.Frame ();
		Menu.nT.nexts ();
		// After one step the shown car is index 1, and a click with no movement picks it; the
		// saved value is 2, one more than the index, and Level1 then drives the object named car2.
		Player.Drag (640, 640);
		Assert.Equal (2, PlayerPrefs.GetInt ("car"));
		Assert.True (Menu.buttonset.GetComponent<Animator> ().GetBool ("upenable"));
		Assert.False (Menu.cS.enabled);
		Engine.Load ("Level1");
		Engine.Frame ();
		Assert.Equal ("car2", PlayerCar.name);
	}

	[Fact]
	public void DraggingOverThePreviewsPicksTheLevelThatPlayLoads ()
	{
		Open ("LevelSelection");
		Player.Drag (900, 300);
		// Two forward drags take the preview index from 0 to 2, and the level loaded is Level3,
		// one past the index.
		Player.Drag (900, 300);
		Track.Tplay ();
		Engine.Frame ();
		Assert.Equal ("Level3", Application.loadedLevelName);
	}

	[Fact]
	public void TheRightArrowRaisesTheLapCountAndShowsBothArrows ()
	{
		Open ("LevelSelection");
		TrackMenuScript t = Track;
		t.RightArrow ();
		// The lap text is refreshed per frame, so it is read after Engine.Frame; the default of 2
		// plus one gives 3.
		Engine.Frame ();
		Assert.Equal ("3", t.totalLap.text);
		Assert.True (t.left.activeSelf && t.right.activeSelf);
	}

	[Fact]
	public void PlaySavesTheChoiceAndLoadsTheLevel ()
	{
		Open ("LevelSelection", ("Money", 300));
		TrackMenuScript t = Track;
		t.RightArrow ();
		t.Tplay ();
		Assert.True (t.Loading.activeSelf);
		// Money 300 passes through unchanged, and CurrentLevel 1 comes from preview index 0.
		Assert.Equal (new[] { 3, 300, 1 }, new[] { "TotalLap", "Money", "CurrentLevel" }.Select (k => PlayerPrefs.GetInt (k)));
		Engine.Frame ();
		Assert.Equal ("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void TheWalletAddsThePrize ()
	{
		Open ("LevelSelection", ("Money", 500), ("NewMoney", 1500));
		// The 1500 prize is added to the 500 held, giving 2000, and NewMoney is zeroed so a later
		// load adds nothing more.
		Assert.Equal (2000, Track.lW.Money);
		Assert.Equal (2000, PlayerPrefs.GetInt ("Money"));
		Assert.Equal (0, PlayerPrefs.GetInt ("NewMoney"));
	}

	[Fact]
	public void OnlyTheChosenCarRacesWithTheCameraAndHudOnIt ()
	{
		Open ("Level1", ("car", 3));
		GameObject[] cars = Player.Find<carenabler> ("carenabler").cars;
		Assert.Equal (new[] { "car3" }, cars.Where (c => c.activeSelf).Select (c => c.name));
		// A saved car value of 3 makes cars[2] the only active car, the one the camera and hud
		// hang under.
		Assert.Same (cars[2].transform, Camera.main.transform.parent);
		Assert.Same (cars[2].transform.FindChild ("steer"), GameObject.Find ("hud").transform.parent);
	}

	[Fact]
	public void TheChaseCameraFollowsTurnsRoundAndTilts ()
	{
		Open ("Level1", ("car", 2));
		RCCCarCamera chase = Camera.main.GetComponent<RCCCarCamera> ();
		Assert.Equal (7, chase.distance);
		Assert.Equal (3, chase.height);
		Transform car = chase.playerCar;
		Player.Wait (0.5f);
		Assert.InRange (car.InverseTransformPoint (chase.transform.position).z, -7.1f, -6.9f);
		// A velocity pointing backwards from the car turns the chase camera round, so after 2.5 s
		// it sits about 7 in front, local z near +7.
		car.GetComponent<Rigidbody> ().velocity = car.rotation * new Vector3 (0, 0, -10);
		Player.Wait (2.5f);
		Assert.InRange (car.InverseTransformPoint (chase.transform.position).z, 6.9f, 7.1f);
		car.GetComponent<Rigidbody> ().velocity = car.rotation * new Vector3 (10, 0, 0);
		Player.Wait (1.5f);
		// The precision argument rounds both sides to two decimal places before comparing.
		Assert.Equal (10, chase.transform.eulerAngles.z, 2);
	}

	[Fact]
	public void TheCountdownHoldsEveryCarThenReleasesThem ()
	{
		Open ("Level1");
		getready ready = Player.Find<getready> ("getready");
		MonoBehaviour[] drives = { PlayerCar.GetComponent<RCCCarControllerV2> (), ready.AICarmovement1, ready.AICarmovement2, ready.AICarmovement3, ready.AICarmovement4 };
		string[] shown = { "3", "2", "1", "GO!" };
		foreach (string count in shown) {
			Assert.Equal (count, ready.count.text);
			Assert.DoesNotContain (drives, d => d.enabled);
			// Each of the four counts is checked after 1.5 s more, so every car stays held for
			// about 6 s.
			Player.Wait (1.5f);
		}
		Assert.False (ready.count.enabled);
		Assert.All (drives, d => Assert.True (d.enabled));
	}

	[Fact]
	public void ThePlayersHudShowsSpeedLapsAndLapTimes ()
	{
		Open ("Level1", ("TotalLap", 2));
		lapmanager lM = PlayerCar.GetComponent<lapmanager> ();
		Player.Wait (8);
		Assert.InRange (int.Parse (lM.CurrentSpeed.text), 99, 100);
		Assert.Equal ("1 / 2", lM.LapTimer.text);
		Assert.Equal ("00:08", lM.lT.CurrentTime.text);
		// Until runs frames until the first lap is counted and fails if game time reaches 300 s;
		// the extra frame lets the hud catch up, so the lap reads 2 / 2, the timer restarts at
		// 00:00 and the 26-second first lap becomes the best.
		Until (() => lM.counter == 1);
		Engine.Frame ();
		Assert.Equal ("2 / 2", lM.LapTimer.text);
		Assert.Equal ("00:00", lM.lT.CurrentTime.text);
		Assert.Equal ("00:26", lM.lT.BestTime.text);
	}

	[Fact]
	public void AtTheFinishTheCarBrakesAndThePlaceGivesPrizeUnlockAndBestTime ()
	{
		Open ("Mainpage", ("TotalLap", 1), ("CurrentLevel", 1));
		// The race starts with 10 s of game time already gone, yet the times below still read
		// 00:26, so they count from the race and not from game start.
		Player.Wait (10);
		Engine.Load ("Level1");
		Engine.Frame ();
		lapmanager lM = PlayerCar.GetComponent<lapmanager> ();
		Until (() => lM.enable);
		Engine.Frame ();
		Assert.Equal (5000, lM.cc2.RearLeftWheelCollider.brakeTorque);
		Assert.False (lM.cc2.enabled || lM.GetComponent<wrongway> ().enabled);
		Assert.True (lM.rL.rankingCollection.activeSelf);
		Assert.Equal ("2. car1 00:26", lM.rL.rows[1].text);
		Assert.Equal (2, lM.rK.currentRank);
		Assert.Equal (1500, PlayerPrefs.GetInt ("NewMoney"));
		Assert.Equal (1, PlayerPrefs.GetInt ("UnlockLevel"));
		Assert.Equal ("00:26", PlayerPrefs.GetString ("Level1Best"));
		Assert.Equal ("1. AI1 00:24", lM.rL.rows[0].text);

		// Open wipes PlayerPrefs, so this best comes from this race alone; capping topSpeed at 60
		// after lap one slows the second lap, and 00:26 shows the faster lap is kept.
		Open ("Level1", ("TotalLap", 2), ("CurrentLevel", 1));
		lM = PlayerCar.GetComponent<lapmanager> ();
		Until (() => lM.counter == 1);
		lM.cc2.topSpeed = 60;
		Until (() => lM.enable);
		Assert.Equal ("00:26", PlayerPrefs.GetString ("Level1Best"));
	}

	[Fact]
	public void ComputerCarsCountTheirLapsAndFinish ()
	{
		Open ("Level1", ("TotalLap", 2));
		ranksinlap results = Player.Find<ranksinlap> ("ranksinlap");
		aitimer[] ai = PlayerCar.GetComponent<ranking> ().ai;
		// For the computer cars, a counter of 0 is the finished state, with two laps counted, AIC
		// off and 2500 on the brakes.
		Until (() => ai.All (a => a.counter == 0));
		Assert.All (ai, a => Assert.True (a.Lastlap < 30));
		Assert.All (ai, a => Assert.True (a.ailap == 2 && !a.GetComponent<AIC> ().enabled && a.GetComponent<AIC> ().FrontLeftWheelCollider.brakeTorque == 2500));
		// Rows for car1 and unfilled null slots are dropped, leaving the computer cars in their
		// finishing order.
		Assert.Equal (new[] { "AI1", "AI2", "AI3", "AI4" }, results.rank.Where (r => r != "car1" && r != null));
		// Times listed in rank order are already ascending.
		Assert.Equal (results.time.OrderBy (t => t), results.time);
	}

	[Fact]
	public void DistanceLeftFallsAsTheCarsPassCheckpoints ()
	{
		Open ("Level1");
		democheck dC = PlayerCar.GetComponent<democheck> ();
		calculatedist cD = GameObject.Find ("AI1").GetComponent<calculatedist> ();
		float player = dC.dist, computer = cD.dist;
		Assert.True (player > 500 && computer > 500);
		Player.Wait (9);
		Assert.True (dC.dist < player && cD.dist < computer);
	}

	[Fact]
	public void TheWarningShowsWhileTheCarFacesAway ()
	{
		Open ("Level1");
		GameObject warning = PlayerCar.GetComponent<wrongway> ().warning;
		Engine.Frame ();
		Assert.False (warning.activeSelf);
		// A yaw of 180 faces the car back along the track, and the warning turns on after the next
		// frame.
		PlayerCar.eulerAngles = new Vector3 (0, 180, 0);
		Engine.Frame ();
		Assert.True (warning.activeSelf);
	}

	[Fact]
	public void TheRoadSurfaceGetsItsOwnMaterialWithTheRoadsOpacity ()
	{
		Open ("Level1");
		Material surface = GameObject.Find ("surface").GetComponent<Renderer> ().sharedMaterial;
		Assert.Equal ("surfaceAlphaMaterial", surface.name);
		// The road's material type chooses the alpha material, and its opacity of 0.6 is still
		// applied.
		Assert.Equal (0.6f, surface.color.a);
	}
}
