// Stand-in for the vehicle controller asset on the player's cars (not its code): it stands in for
// the car's physics and the driver's hands. While enabled and with no wheel braked it drives its
// car along path (its children are the points, in order, looping) at topSpeed, facing where it
// goes; braked or disabled, the car stands still.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {

	public WheelCollider FrontLeftWheelCollider = new WheelCollider ();
	public WheelCollider FrontRightWheelCollider = new WheelCollider ();
	public WheelCollider RearLeftWheelCollider = new WheelCollider ();
	public WheelCollider RearRightWheelCollider = new WheelCollider ();
	public GameObject path;
	public float topSpeed = 100f;
	public int point = 1;

	// km/h
	public float speed { get { return GetComponent<Rigidbody> ().velocity.magnitude * 3.6f; } }

	void Update () {
		Rigidbody body = GetComponent<Rigidbody> ();
		if (FrontLeftWheelCollider.brakeTorque > 0 || FrontRightWheelCollider.brakeTorque > 0 || RearLeftWheelCollider.brakeTorque > 0 || RearRightWheelCollider.brakeTorque > 0) {
			body.velocity = Vector3.zero;
			return;
		}
		// The path's own transform comes first; the points follow it.
		Transform[] points = path.GetComponentsInChildren<Transform> ();
		Vector3 ahead = points[point].position - transform.position;
		if (ahead.magnitude < 5f) {
			point = point % (points.Length - 1) + 1;
			ahead = points[point].position - transform.position;
		}
		body.velocity = ahead.normalized * (topSpeed / 3.6f);
		transform.position += body.velocity * Time.deltaTime;
		transform.LookAt (transform.position + body.velocity);
	}

	void OnDisable () {
		GetComponent<Rigidbody> ().velocity = Vector3.zero;
	}
}
