using UnityEngine;

public class RCCCarCamera : MonoBehaviour {

	public GameObject[] cars;
	public Transform playerCar;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightOffset = 0.75f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	public float minimumFOV = 50f;
	public float maximumFOV = 70f;
	public float maximumTilt = 15f;

	Rigidbody playerRigid;
	float defaultHeight;
	float tiltAngle;

	void  Start (){

		// All cars are hidden first, so only the saved choice stays active.
		disableall ();
		// A saved choice outside 1 to 15 activates no car and leaves the camera without a target.
		switch(PlayerPrefs.GetInt("car", 1) - 1)
		{
		case 0 :
			cars[0].SetActive(true);
			playerCar = cars[0].transform;
			break;
		case 1 :
			cars[1].SetActive(true);
			playerCar = cars[1].transform;
			break;
		case 2 :
			cars[2].SetActive(true);
			playerCar = cars[2].transform;
			break;
		case 3 :
			cars[3].SetActive(true);
			playerCar = cars[3].transform;
			break;
		case 4 :
			cars[4].SetActive(true);
			playerCar = cars[4].transform;
			break;
		case 5 :
			cars[5].SetActive(true);
			playerCar = cars[5].transform;
			break;
		case 6 :
			cars[6].SetActive(true);
			playerCar = cars[6].transform;
			break;
		case 7 :
			cars[7].SetActive(true);
			playerCar = cars[7].transform;
			break;
		case 8 :
			cars[8].SetActive(true);
			playerCar = cars[8].transform;
			break;
		case 9 :
			cars[9].SetActive(true);
			playerCar = cars[9].transform;
			break;
		case 10 :
			cars[10].SetActive(true);
			playerCar = cars[10].transform;
			break;
		case 11 :
			cars[11].SetActive(true);
			playerCar = cars[11].transform;
			break;
		case 12 :
			cars[12].SetActive(true);
			playerCar = cars[12].transform;
			break;
			
		case 13 :
			cars[13].SetActive(true);
			playerCar = cars[13].transform;
			break;

		case 14 :
			cars[14].SetActive(true);
			playerCar = cars[14].transform;
			break;
		}

		if(!playerCar)
			return;

		playerRigid = playerCar.GetComponent<Rigidbody>();

	}

	void disableall(){
		foreach(GameObject car in cars)
		{
			car.SetActive(false);
		}
	}

	void Update (){

		if(!playerCar)
			return;

		// Refetched when the Rigidbody component changes, so a swapped body is followed.
		if(playerRigid != playerCar.GetComponent<Rigidbody>())
			playerRigid = playerCar.GetComponent<Rigidbody>();

		// Sideways velocity times two, capped at ±35, eased in at rate 2 per second; LateUpdate
		// narrows the tilt to ±10.
		tiltAngle = Mathf.Lerp(tiltAngle, Mathf.Clamp(playerCar.InverseTransformDirection(playerRigid.velocity).x * 2f, -35f, 35f), Time.deltaTime * 2f);

	}

	void LateUpdate (){
		
		// Early out if we don't have a target
		if (!playerCar || !playerRigid)
			return;

		// What direction is facing.
		float direction = playerRigid.transform.InverseTransformDirection(playerRigid.velocity).z * 3f;

		// Calculate the current rotation angle
		float wantedRotationAngle = playerCar.eulerAngles.y;
		
		// Calculate the current height
		float wantedHeight = playerCar.position.y + height;
		
		// Damp the rotation around the y-axis
		float myRotationAngle = transform.eulerAngles.y;
		
		// Damp the height
		float myHeight = transform.position.y;
		
		// Check is vehicle backwards?
		if(direction < -2f)
			wantedRotationAngle = playerCar.eulerAngles.y + 180f;

		// Lerp factors scale with frame time, so damping 3 at 60 fps closes about 5% of the gap
		// each frame.
		myRotationAngle = Mathf.LerpAngle(myRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		myHeight = Mathf.Lerp(myHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler(0, myRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = playerCar.position;
		// Uses the damped heading, not the car's own, so the camera trails behind the turn.
		transform.position -= currentRotation * Vector3.forward * distance;

		// Set the height of the camera
		transform.position = new Vector3(transform.position.x, myHeight + defaultHeight, transform.position.z);

		// Always look at the target again.
		transform.LookAt(new Vector3(playerCar.position.x, playerCar.position.y + heightOffset, playerCar.position.z));

		// Apply tilt.
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.Clamp(tiltAngle, -10f, 10f));

	}

}
