/*
 * Pushes the scripts to their edges: lap bounds, wrapping on every picker, the fallback from a
 * locked car, ranking against computer cars, the once-only prize, car and level choices out of
 * range, and the plain road material. Cases begin with Game.Open or Load, so prefs come only from
 * the tuples given.
 */
using System.Linq;
using EasyRoads3D;
using UnityEngine;
using Xunit;
using static Game;

// The rules that the jobs rest on: bounds, wrapping, fallbacks and the branches beside each job.
public class RuleTests
{
	[Fact]
	public void TheLapCountStaysWithinTwoAndSixAndShowsOnlyTheArrowAwayFromABound ()
	{
		Open ("LevelSelection");
		TrackMenuScript t = Player.Find<TrackMenuScript> ("TrackMenu");
		Assert.True (!t.left.activeSelf && t.right.activeSelf);
		t.leftArrow ();
		Assert.Equal (2, t.total);
		// Five steps up from 2 would reach 7, but the total stops at 6.
		for (int i = 0; i < 5; i++)
			t.RightArrow ();
		Assert.Equal (6, t.total);
		Assert.False (t.right.activeSelf);
		Engine.Frame ();
		// The right arrow hides at once, while the left arrow and lap text update only on the
		// frame.
		Assert.True (t.left.activeSelf && !t.right.activeSelf);
		Assert.Equal ("6", t.totalLap.text);
	}

	[Fact]
	public void EachPickerWrapsAtBothEnds ()
	{
		Open ("Mainpage");
		menuscript m = Player.Find<menuscript> ("menu");
		m.nT.prev ();
		// With four cars, stepping back from 0 wraps to 3.
		Assert.Equal (3, m.nT.currentcar);
		m.nT.nexts ();
		Assert.Equal (0, m.nT.currentcar);
		m.sL.prev ();
		Assert.Equal (3, m.nT.currentcar);
		m.sL.next ();
		Assert.Equal (0, m.nT.currentcar);
		m.garage ();
		Engine.Frame ();
		Player.Swipe (300, 900);
		Player.Wait (2);
		Assert.Equal (3, m.nT.currentcar);

		Open ("LevelSelection");
		SwapLevelWeb picker = Player.Find<TrackMenuScript> ("TrackMenu").lS;
		Player.Drag (300, 900);
		// The level picker holds nine previews, 0 to 8, so stepping back from 0 gives 8.
		Assert.Equal (8, picker.currentcar);
		Player.Drag (900, 300);
		Assert.Equal (0, picker.currentcar);
	}

	[Fact]
	public void BackWithALockedCarShownFallsBackToCarIndexTwo ()
	{
		Open ("Mainpage");
		menuscript m = Player.Find<menuscript> ("menu");
		m.nT.prev ();
		m.back ();
		// Index 3 is locked, so back falls back to index 2; from there a step back reaches the
		// unlocked index 1, which back keeps.
		Assert.Equal (2, m.nT.currentcar);
		Assert.True (m.nT.cars[2].activeSelf && !m.nT.cars[3].activeSelf && !m.nT.Locked.activeSelf);
		Assert.Same (m.nT.cars[2].transform, Camera.main.transform.parent);
		m.nT.prev ();
		m.back ();
		Assert.Equal (1, m.nT.currentcar);
	}

	[Fact]
	public void ComputerCarsOnTheSameLapOrFinishedAreAheadAndThoseOnAnEarlierLapBehind ()
	{
		Open ("Level1", ("TotalLap", 3));
		lapmanager lM = Player.Find<carenabler> ("carenabler").playerCar.GetComponent<lapmanager> ();
		aitimer[] ai = lM.rK.ai;
		lM.counter = 2;
		lM.rK.rank ();
		Assert.Equal (1, lM.rK.currentRank);
		ai[0].counter = 2;
		ai[1].counter = 0;
		lM.rK.rank ();
		// ai[0] on the same lap and ai[1] with a counter of 0, finished, both count ahead, so the
		// player drops from 1st to 3rd.
		Assert.Equal (3, lM.rK.currentRank);
	}

	[Fact]
	public void ThePrizeCountsOnce ()
	{
		Open ("LevelSelection", ("Money", 500), ("NewMoney", 700));
		Engine.Load ("LevelSelection");
		Engine.Frame ();
		// Reloading the scene adds nothing more: 500 plus 700 once gives 1200.
		Assert.Equal (1200, Player.Find<TrackMenuScript> ("TrackMenu").lW.Money);
	}

	[Fact]
	public void ACarChoiceOutsideTheRaceCarsPutsNoCarInTheRace ()
	{
		Open ("Level1", ("car", 7));
		carenabler enabler = Player.Find<carenabler> ("carenabler");
		Assert.Null (enabler.playerCar);
		Assert.DoesNotContain (enabler.cars, c => c.activeSelf);
	}

	[Fact]
	public void APlainRoadGetsThePlainSurfaceMaterial ()
	{
		// Load runs no frame, so the material type is set before the first frame builds the
		// surface.
		Load ("Level1");
		GameObject.Find ("road").GetComponent<RoadObjectScript> ().materialType = 0;
		Engine.Frame ();
		Material surface = GameObject.Find ("surface").GetComponent<Renderer> ().sharedMaterial;
		Assert.Equal ("surfaceMaterial", surface.name);
		Assert.Equal (0.6f, surface.color.a);
	}

	[Fact]
	public void PlayWithALevelOutsideTheNineLoadsAndSavesNothing ()
	{
		Open ("LevelSelection");
		TrackMenuScript t = Player.Find<TrackMenuScript> ("TrackMenu");
		// Index 9 lies past the nine levels, 0 to 8, so play neither loads a level nor saves
		// TotalLap, which keeps the 0 from the wiped prefs.
		t.lS.currentcar = 9;
		t.Tplay ();
		Engine.Frame ();
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		Assert.False (t.Loading.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("TotalLap"));
	}
}
