using UnityEngine;
using EasyRoads3D;

/// <summary>
/// Race scene setup: turns off every car, then turns on the one picked by the "car" preference and
/// attaches the main camera and the HUD text to it.
/// </summary>
public class carenabler : MonoBehaviour {

	public GameObject[] cars;
	public Transform playerCar;
	public Transform text;

	// Use this for initialization
	void Start () {
		disableall ();
		// A value outside 0 to 5 matches no case, which leaves every car inactive and playerCar
		// unassigned.
		switch (PlayerPrefs.GetInt("car", 1) - 1) {
			case 0:
				cars[0].SetActive(true);
				Camera.main.transform.parent = cars[0].transform;
				playerCar = cars[0].transform;
				text.parent = cars[0].transform.FindChild("steer");
				break;
			case 1:
				cars[1].SetActive(true);
				Camera.main.transform.parent = cars[1].transform;
				playerCar = cars[1].transform;
				text.parent = cars[1].transform.FindChild("steer");
				break;
			
			case 2:
				cars[2].SetActive(true);
				Camera.main.transform.parent = cars[2].transform;
				playerCar = cars[2].transform;
				text.parent = cars[2].transform.FindChild("steer");
				break;

			case 3:
				cars[3].SetActive(true);
				Camera.main.transform.parent = cars[3].transform;
				playerCar = cars[3].transform;
				text.parent = cars[3].transform.FindChild("steer");
				break;
			case 4:
				cars[4].SetActive(true);
				Camera.main.transform.parent = cars[4].transform;
				playerCar = cars[4].transform;
				text.parent = cars[4].transform.FindChild("steer");
				break;
			case 5:
				cars[5].SetActive(true);
				Camera.main.transform.parent = cars[5].transform;
				playerCar = cars[5].transform;
				text.parent = cars[5].transform.FindChild("steer");
				break;
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	}


	void disableall(){
		
		foreach (GameObject g in cars) {
				g.SetActive(false);
			}
		}
}
