using UnityEngine;
using EasyRoads3D;
using UnityEngine.UI;

/// <summary>
/// Player race manager: shows speed and lap number, counts down laps, and when the race is finished
/// stops the car, records the result and saves the best time, prize money and unlock.
/// </summary>
public class lapmanager : MonoBehaviour {
	
	public Text CurrentSpeed;
	public lapTimer lT;
	public Font font;
	public RCCCarControllerV2 cc2;
	public ranksinlap rL;
	public democheck dC;
	public  int totalLap = 2;
	
	public ranking rK;
	public bool enable;
	/// <summary>
	/// lap is static, so it is shared across instances and kept between scene loads; Start sets it
	/// back to 1.
	/// </summary>
	public static int lap = 1;
	public GUIStyle guiStyle;
	public int counter; //this is how it counts laps
	
	public Text LapTimer;
	
	public int vehiclespeeds;
	public Text unit;
	public string total;
	public int LevelMoney;
	public int currentLevel;
	// Use this for initialization
	void Start () {
		///lap counter
		lap = 1;
		totalLap = PlayerPrefs.GetInt("TotalLap");
		counter = totalLap;
	}
	
	// Update is called once per frame
	void Update () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		vehiclespeeds = (int)cc2.speed;
		
		CurrentSpeed.text = vehiclespeeds.ToString() ;

	}
	
	void incre() //lap plus 1
	{
		lap = lap + 1;
	}
	void winner()
	{
		
		if(counter == 0)
		{
			
			GetComponent<RCCCarControllerV2>().RearLeftWheelCollider.brakeTorque = 5000;
			GetComponent<RCCCarControllerV2>().RearRightWheelCollider.brakeTorque = 5000;
			GetComponent<wrongway>().enabled = false;
			GetComponent<RCCCarControllerV2>().enabled = false;
			rL.rankingCollection.SetActive(true);
			
			int minutes;
			int seconds;
			// The finish time is the total time since the race scene started, taken from the lap timer.
			int raceTime = lT.total;

			seconds = (raceTime % 60);
			
			minutes = (raceTime / 60);
			
			total = string.Format("{0:00}:{1:00}",minutes, seconds);
			rL.rank[rL.incre] = this.gameObject.name;
			rL.time[rL.incre] = total;
			rL.incre = rL.incre + 1;
			enable = true;
			currentLevel = PlayerPrefs.GetInt("CurrentLevel");
			// Only levels 1 to 9 save a best time; any other level value saves nothing.
			switch (currentLevel ) {

				case 1:
					lT.best();
					print (lT.Best);
					PlayerPrefs.SetString("Level1Best" , GetComponent<lapTimer>().Best);
					
					break;
				
				case 2:
					lT.best();
					print (lT.Best);
				PlayerPrefs.SetString("Level2Best" , GetComponent<lapTimer>().Best);
					break;
				
				case 3:
					lT.best();
				PlayerPrefs.SetString("Level3Best" , GetComponent<lapTimer>().Best);
					break;
				
				case 4:
					lT.best();
				PlayerPrefs.SetString("Level4Best" , GetComponent<lapTimer>().Best);
					break;
				
				case 5:
					lT.best();
					
				PlayerPrefs.SetString("Level5Best" , GetComponent<lapTimer>().Best);
					break;
				
				case 6:
					lT.best();
				PlayerPrefs.SetString("Level6Best" , GetComponent<lapTimer>().Best);
					break;
				
				case 7:
					lT.best();
				PlayerPrefs.SetString("Level7Best" , GetComponent<lapTimer>().Best);
					break;
				
				case 8:
					lT.best();
				PlayerPrefs.SetString("Level8Best" , GetComponent<lapTimer>().Best);
					break;
				case 9:
					lT.best();
				PlayerPrefs.SetString("Level9Best" , GetComponent<lapTimer>().Best);
					break;
			
		}	
		}
	}
	void OnGUI () {
		guiStyle.fontSize = (int)(Screen.width*0.02f);
		guiStyle.fontStyle = FontStyle.Bold;
		GUI.skin.font = font;
		GUI.contentColor = Color.white;
		LapTimer.text = lap + " / " + totalLap;
		// Once finished, these preferences are written again on every OnGUI call; a rank of 4 or
		// lower leaves NewMoney at whatever it held before.
		if(enable){
		if(rK.currentRank == 1 || rK.currentRank ==2) 
				{
					PlayerPrefs.SetInt("UnlockLevel" , 1);
				}
		if(rK.currentRank == 1)
		{
			LevelMoney = 2000;
			PlayerPrefs.SetInt("NewMoney" , LevelMoney);
		}
		else if(rK.currentRank == 2)
		{
			LevelMoney = 1500;
			PlayerPrefs.SetInt("NewMoney" , LevelMoney);
		}
		else if(rK.currentRank == 3)
		{
			LevelMoney = 700;
			PlayerPrefs.SetInt("NewMoney" , LevelMoney);
		}
		}

   }
	
	void OnTriggerEnter(Collider col) 
	{ //everytime you pass the lap.
		
		if(col.gameObject.tag == "lap")
		{
			// The order matters: save() stores the lap that just ended and best() keeps it if it is
			// the fastest before reset() starts the clock again, and winner() reads counter after it
			// has been decremented.
			counter--;
			lT.save();
			lT.best();
			lT.reset();
			///for lap increase
			if(lap !=totalLap) //to increase if its not as much as the total
			{
				incre(); 
			}
			dC.currentpath = 0; //zeros the distance again so if u want to know how close u can get  ur able to
			rK.rank(); //to check what position u are in
			winner();  //to determine ur the winner and to add to the next lvl saved
		}
	}
}
