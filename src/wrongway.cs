using UnityEngine;

/// <summary>
/// Shows the warning while the car faces away from its next checkpoint, that is while the
/// checkpoint lies behind it.
/// </summary>
public class wrongway : MonoBehaviour {
	public GameObject warning;

	void Update () {
		democheck dC = GetComponent<democheck>();
		warning.SetActive(transform.InverseTransformPoint(dC.path[dC.currentpath].position).z < 0);
	}
}
