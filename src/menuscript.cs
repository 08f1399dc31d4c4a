/*
 * Drives the main menu. Start hides the loading, fade and unlock objects, turns off car selection
 * and the next and level-swap components, and parents the camera to the current car. garage turns
 * those on, starts the fade-out, plays the car's reverse animation and moves the buttons down.
 * back and settingbutton turn them off again, and buttonstart loads LevelSelection in the
 * background.
 */
using UnityEngine;
using System.Collections;

public class menuscript : MonoBehaviour {
	//Main Menu

	public GameObject buttonset;
	public GameObject unlock;
	public GameObject fade;
	public Transform target;
	public next nT;
	public SwapLevel sL;
	public SwapLevelWeb sW;
	public carSelect cS;
	public GameObject loading;
	public GameObject Lock;
	
	// Use this for initialization
	void Start () {
		

		loading.SetActive (false);
		cS.enabled = false;


		fade.SetActive(false);
		// nT.currentcar must already index a car in nT.cars when this runs.
		Camera.main.transform.parent = nT.cars[nT.currentcar].transform;
		sL.enabled = false;
		sW.enabled = false;
		nT.enabled = false;
		
		unlock.SetActive(false);
	}

	/// <summary>
	/// Raising unlockLimit by one lets back() keep one more car index.
	/// </summary>
	public void unlockcar(){
				nT.unlockLimit+=1;
		Lock.SetActive(false);
	}
	
	// Update is called once per frame

	void Update () {
		
	}
	public void garage() 
	{
		nT.enabled = true;
		sL.enabled = true;
		sW.enabled = true;
		
		fade.SetActive(true);
		// Setting count to false makes fadde start in its fade-out phase.
		fade.GetComponent<fadde>().count = false;
		target = nT.cars[nT.currentcar].transform;
		target.GetComponent<Animator> ().SetBool ("forward", false);
		target.GetComponent<Animator> ().SetBool ("reverse", true);
		
		Debug.Log("garage invoked");
		
		buttonset.GetComponent<Animator>().SetBool("settingenable" , false);
		buttonset.GetComponent<Animator>().SetBool("upenable" , false);
		buttonset.GetComponent<Animator>().SetBool("downenable" , true);
		cS.enabled = true;
	}
	
	public void back() 
	{
		sL.enabled = false;
		sW.enabled = false;
		nT.enabled = false;
		// Indices at or above unlockLimit count as locked. With unlockLimit 3 and currentcar 4,
		// car 4 is hidden, and the camera, the selection and the shown car move to index 2.
		if (nT.currentcar >= nT.unlockLimit){
			Camera.main.transform.parent = nT.cars[2].transform;
			nT.cars[nT.currentcar].SetActive(false);
			nT.currentcar = 2;
			nT.Locked.SetActive(false);
			nT.cars[2].SetActive(true);
			target = nT.cars[2].transform;
			target.GetComponent<Animator> ().SetBool ("reverse", false);
					target.GetComponent<Animator> ().SetBool ("forward", true);
			
			Debug.Log("Back invoked");
			
			buttonset.GetComponent<Animator>().SetBool("settingenable" , false);
			buttonset.GetComponent<Animator>().SetBool("downenable" , false);
			buttonset.GetComponent<Animator>().SetBool("upenable" , true);
			cS.enabled = false;
		}
		else {
			target = nT.cars[nT.currentcar].transform;
			target.GetComponent<Animator> ().SetBool ("reverse", false);
					target.GetComponent<Animator> ().SetBool ("forward", true);
			
			Debug.Log("Back invoked");
			
			buttonset.GetComponent<Animator>().SetBool("settingenable" , false);
			buttonset.GetComponent<Animator>().SetBool("downenable" , false);
			buttonset.GetComponent<Animator>().SetBool("upenable" , true);
			cS.enabled = false;
		}
	}
	

	
	public void settingbutton() 
	{
		sL.enabled = false;
		sW.enabled = false;
		nT.enabled = false;
		
		Debug.Log("Setting Invoked");
		
		buttonset.GetComponent<Animator>().SetBool("upenable" , false);
		buttonset.GetComponent<Animator>().SetBool("downenable" , false);
		buttonset.GetComponent<Animator>().SetBool("settingenable" , true);
		cS.enabled = false;
	}
	
	public void buttonstart()
	{
		loading.SetActive(true);
		StartCoroutine (LoadNewScene ());
	}
	IEnumerator LoadNewScene()
	{
			AsyncOperation async = Application.LoadLevelAsync ("LevelSelection");
			// Yields once per frame until the scene has loaded, while the loading object stays
			// shown.
			while (!async.isDone) {
				yield return null;
			}
		}
}
