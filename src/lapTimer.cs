using UnityEngine;
using EasyRoads3D;
using UnityEngine.UI;

/// <summary>
/// Keeps two whole-second clocks for the player's car: startTimer restarts with each lap, and
/// raceStart stays at scene start. OnGUI recomputes both on every call, formats them as mm:ss and
/// writes the lap time and the last lap into UI texts. lapmanager calls save, best and reset in
/// that order at each lap line.
/// </summary>
public class lapTimer : MonoBehaviour {
	private int startTimer;
	private int raceStart;
	public int Timer;
	private int roundedTimer; int roundedTotal;
	private string Current;
	public string totals;

	public int displaySeconds;
	public int displayMinutes;
	public int displayTSeconds;
	public int displayTMinutes;
	private string Last; int LastMinutes; int LastSeconds;
	public string Best; public democheck dC;public int BestMinutes; public int BestSeconds;
	public int Lastlap;
	public Font font;
	public string displaytime;
	public Text CurrentTime;
	public Text BestTime;
	public int total;
	private GUIStyle guiStyle = new GUIStyle();
	// Use this for initialization
	void Start () {
		reset();
		raceStart = startTimer;
	}
	public void reset() {
		// Truncating Time.time drops the fraction. A reset at 12.8 s stores 12, so at 75.3 s the
		// lap reads (int)63.3 = 63, shown as 01:03.
		startTimer =(int) Time.time; 
	}
	/// <summary>
	/// Must run before reset(), since it copies the current lap clock's minutes and seconds.
	/// </summary>
	public void save(){
		LastMinutes = displayMinutes; 
		LastSeconds = displaySeconds; 
		Lastlap = ((LastMinutes * 60) + LastSeconds);
		displaytime = string.Format("{0:00}:{1:00}",LastMinutes, LastSeconds);
	}
	/// <summary>
	/// Keeps the faster of the last lap and the best so far; a best of 00:00 means none yet.
	/// </summary>
	public void best(){
		print(Lastlap);print(roundedTimer);
			// With <=, an equal time also replaces the best. For example, Lastlap 83 (01:23)
			// against a best of 01:30 = 90 gives a best of 01:23.
			if(BestMinutes * 60 + BestSeconds == 0 || Lastlap <= BestMinutes * 60 + BestSeconds)
			{
				BestMinutes = LastMinutes; 
				BestSeconds = LastSeconds; 
			}
		Best = string.Format("{0:00}:{1:00}", BestMinutes, BestSeconds); 
	}
	
	void OnGUI()
	{	
		guiStyle.fontSize = (int)(Screen.width*0.02f);
		guiStyle.fontStyle = FontStyle.Bold;
		Timer = (int)(Time.time - startTimer);
		 // The total time counts from the race scene's start, so it includes the countdown.
		 total= (int)Time.time - raceStart;
		roundedTotal = total;
		roundedTimer = Timer;
		displayTSeconds = (roundedTotal % 60);
		displayTMinutes = (roundedTotal / 60);
		displaySeconds = (roundedTimer % 60);
		displayMinutes = (roundedTimer / 60);

		Current = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
		totals = string.Format("{0:00}:{1:00}", displayTMinutes, displayTSeconds);
		
		GUI.BeginGroup(new Rect (Screen.width*0.01f, Screen.height*0.01f, Screen.width*0.7f, Screen.height*0.3f));
		GUI.skin.font = font;
		GUI.contentColor = Color.white;
		CurrentTime.text = Current;


		GUI.EndGroup();
		
		Last = string.Format("{0:00}:{1:00}", LastMinutes, LastSeconds);
		GUI.BeginGroup(new Rect (Screen.width*0.2f, Screen.height*0.01f, Screen.width*0.7f, Screen.height*0.3f));
		GUI.skin.font = font;
		GUI.contentColor = Color.white;
		GUI.EndGroup();
		
		GUI.BeginGroup(new Rect (Screen.width*0.32f, Screen.height*0.01f, Screen.width*1f, Screen.height*1f));
		GUI.skin.font = font;
		GUI.contentColor = Color.white;
		// BestTime shows the last lap's time, not Best.
		BestTime.text = Last;
		GUI.EndGroup();
	}
}
