/*
 * On each enable, copies distance and height to the main camera's RCCCarCamera, doing nothing if
 * either is missing.
 */
using UnityEngine;

public class RCCCarCameraConfig : MonoBehaviour {

	public float distance = 10.0f;
	public float height = 5.0f;

	void Start (){
	
	}

	void OnEnable(){

		Camera mainCamera = Camera.main;
		
		if(!mainCamera)
			return;

		if(mainCamera.GetComponent<RCCCarCamera>()){

			mainCamera.GetComponent<RCCCarCamera>().distance = distance;
			mainCamera.GetComponent<RCCCarCamera>().height = height;

		}

	}

}
