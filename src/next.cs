using UnityEngine;

/// <summary>
/// Garage car state: which car is shown, which cars are locked (index at or above unlockLimit), and
/// the direction fadde steps at the end of a fade (prevornext true steps forward).
/// </summary>
public class next : MonoBehaviour {
	public GameObject[] cars;
	public int currentcar=0;
	public int unlockLimit=3;
	public GameObject Locked;
	public GameObject fades;
	public bool prevornext;

	public void nexts(){
		show (currentcar < cars.Length - 1 ? currentcar + 1 : 0);
	}
	public void prev(){
		show (currentcar > 0 ? currentcar - 1 : cars.Length - 1);
	}
	void show(int car){
		// The camera is reparented while it is still active, before its old car is hidden.
		Camera.main.transform.parent = cars [car].transform;
		cars [currentcar].SetActive (false);
		currentcar = car;
		cars [currentcar].SetActive (true);
		Locked.SetActive (currentcar >= unlockLimit);
	}
}
