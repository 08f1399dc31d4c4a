using UnityEngine;
using EasyRoads3D;

/// <summary>
/// Lap timer for a computer-driven car: counts down laps from the "TotalLap" preference and, when
/// the count reaches zero, stops the car and writes its name and race time into the shared
/// ranking table.
/// </summary>
public class aitimer : MonoBehaviour {
	int startTimer;
	int raceStart;
	public calculatedist cD;
	public int total=2;
	public int Timer;
	public int roundedTimer;
	public string Current;

	public int displaySeconds;
	public int displayMinutes;
	public string Last; public int LastMinutes; public int LastSeconds;
	public string Best; public int BestMinutes; public int BestSeconds;
	public int Lastlap;
	public Font font;
	public ranksinlap rl;
	public int ailap;
	public int count;
	public string displaytime;
	public int counter; //count
	// Use this for initialization
	void Start () {
		
		ailap = 1;
		reset();
		raceStart = startTimer;
		// If "TotalLap" was never saved, GetInt returns 0, so counter starts at 0 and its first
		// decrement goes to -1, which means laper never records a finish.
		total = PlayerPrefs.GetInt("TotalLap");
		counter = total;

	}
	
	void OnTriggerExit (Collider car) 
	{
		if (car.gameObject.tag == "lap")
		{
			// Time.time is truncated to whole seconds here, so every lap time shown is a whole
			// number of seconds.
			startTimer = (int)Time.time; 
		}
	}
	public void reset() 
	{
		
		startTimer =(int) Time.time; 
	}
	void OnTriggerEnter(Collider car) 
	{
		if(car.gameObject.tag == "lap")
		{
				counter--;
				// The lap time is copied from the values OnGUI last computed, so it can be up to
				// one GUI frame old.
				LastMinutes = displayMinutes; 
				LastSeconds = displaySeconds; 
				Lastlap = ((LastMinutes * 60) + LastSeconds);
				displaytime = string.Format("{0:00}:{1:00}",LastMinutes, LastSeconds);
				cD.dists();
				// ailap stops at total so the displayed lap number never goes past the final lap.
				if(ailap!=total){
					increase(); 
				}
				laper();
			
			
		}
		
	}
	void increase() {
		ailap = ailap + 1;
	}
	// Update is called once per frame
	void Update () {
	}
	void laper() {
		
		if(counter == 0)
		{
			
			
			gameObject.GetComponent<AIC>().FrontLeftWheelCollider.brakeTorque = 2500;
			gameObject.GetComponent<AIC>().FrontRightWheelCollider.brakeTorque = 2500;
			gameObject.GetComponent<AIC>().enabled = false;
			// rl.incre is the next free slot in the shared rank arrays; every car that finishes
			// advances it by one.
			rl.rank[rl.incre] = this.gameObject.name;
			int raceTime = (int)Time.time - raceStart;
			rl.time[rl.incre] = string.Format("{0:00}:{1:00}", raceTime / 60, raceTime % 60);
			rl.incre = rl.incre + 1;
		}
		
	}
	public void save(){
		LastMinutes = displayMinutes; 
		LastSeconds = displaySeconds; 
		Lastlap = ((LastMinutes * 60) + LastSeconds);
	}
	void OnGUI()
	{
		// Example: startTimer 10 and Time.time 135.7 give Timer 125, shown as 02:05.
		Timer = (int)(Time.time - startTimer);
		roundedTimer = Timer;
		displaySeconds = (roundedTimer % 60);
		displayMinutes = (roundedTimer / 60);

		Current = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
		
		Last = string.Format("{0:00}:{1:00}", LastMinutes, LastSeconds);
		// A best of 00:00 means no lap is done yet, so the first lap takes it.
		if(BestMinutes * 60 + BestSeconds == 0 || Lastlap < BestMinutes * 60 + BestSeconds)
		{
			BestMinutes = LastMinutes; 
			BestSeconds = LastSeconds; 
		}
		Best = string.Format("{0:00}:{1:00}", BestMinutes, BestSeconds);
	}
}
