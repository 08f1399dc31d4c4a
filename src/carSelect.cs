/*
 * Picks the menu car by click. When the left mouse button is released, a ray from the main camera
 * is cast up to 100 units. A hit on a collider named car1 to car15 runs the matching handler,
 * which returns the menu through mC.back() and saves the number under the "car" preference.
 */
using UnityEngine;

public class carSelect : MonoBehaviour {

	public menuscript mC;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{

		// OnGUI can run several times in a frame, once per GUI event, so one release can run the
		// chosen handler more than once; each run writes the same value.
		if(Input.GetMouseButtonUp(0)){
			Ray ray =Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit, 100)){
				print (hit.collider.name);
				// Names must match exactly, and since a collider has one name, at most one of
				// these checks passes.
				if(hit.collider.name =="car1"){
					SelectedCharacter1();
				}
				if(hit.collider.name =="car2"){
					SelectedCharacter2();
				}
				if(hit.collider.name =="car3"){
					SelectedCharacter3();
				}
				if(hit.collider.name =="car4"){
					SelectedCharacter4();
				}
				if(hit.collider.name =="car5"){
					SelectedCharacter5();
				}
				if(hit.collider.name =="car6"){
					SelectedCharacter6();
				}
				if(hit.collider.name =="car7"){
					SelectedCharacter7();
				}
				if(hit.collider.name =="car8"){
					SelectedCharacter8();
				}
				if(hit.collider.name =="car9"){
					SelectedCharacter9();
				}
				if(hit.collider.name =="car10"){
					SelectedCharacter10();
				}
				if(hit.collider.name =="car11"){
					SelectedCharacter11();
				}
				if(hit.collider.name =="car12"){
					SelectedCharacter12();
				}
				if(hit.collider.name =="car13"){
					SelectedCharacter13();
				}
				if(hit.collider.name =="car14"){
					SelectedCharacter14();
				}
				if(hit.collider.name =="car15"){
					SelectedCharacter15();
				}
			}
		}
	}
	
	/// <summary>
	/// back() runs first and disables this component, but the rest of the method still runs.
	/// carenabler reads the stored value minus one as an index, so 1 selects cars[0], and only 1 to
	/// 6 pick a car there.
	/// </summary>
	void SelectedCharacter1()
	{
		mC.back();
		Debug.Log("car1");
		PlayerPrefs.SetInt ("car" , 1);
	}
	void SelectedCharacter2()
	{
		mC.back();
		Debug.Log("car2");
		PlayerPrefs.SetInt ("car" , 2);
	}
	void SelectedCharacter3()
	{
		mC.back();
		Debug.Log("car3");
		PlayerPrefs.SetInt ("car" , 3);
	}
	void SelectedCharacter4()
	{
		mC.back();
		Debug.Log("car4");
		PlayerPrefs.SetInt ("car" , 4);
	}
	void SelectedCharacter5()
	{
		mC.back();
		Debug.Log("car5");
		PlayerPrefs.SetInt ("car" , 5);
	}
	void SelectedCharacter6()
	{
		mC.back();
		Debug.Log("car6");
		PlayerPrefs.SetInt ("car" , 6);
	}
	void SelectedCharacter7()
	{
		mC.back();
		Debug.Log("car7");
		PlayerPrefs.SetInt ("car" , 7);
	}
	void SelectedCharacter8()
	{
		mC.back();
		Debug.Log("car8");
		PlayerPrefs.SetInt ("car" , 8);
	}
	void SelectedCharacter9()
	{
		mC.back();
		Debug.Log("car9");
		PlayerPrefs.SetInt ("car" , 9);
	}
	void SelectedCharacter10()
	{
		mC.back();
		Debug.Log("car10");
		PlayerPrefs.SetInt ("car" , 10);
	}
	void SelectedCharacter11()
	{
		mC.back();
		Debug.Log("car11");
		PlayerPrefs.SetInt ("car" , 11);
	}
	void SelectedCharacter12()
	{
		mC.back();
		Debug.Log("car12");
		PlayerPrefs.SetInt ("car" , 12);
	}
	void SelectedCharacter13()
	{
		mC.back();
		Debug.Log("car13");
		PlayerPrefs.SetInt ("car" , 13);
	}
	void SelectedCharacter14()
	{
		mC.back();
		Debug.Log("car14");
		PlayerPrefs.SetInt ("car" , 14);
	}
	void SelectedCharacter15()
	{
		mC.back();
		Debug.Log("car15");
		PlayerPrefs.SetInt ("car" , 15);
	}

}
