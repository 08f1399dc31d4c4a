/*
 * Runs the same waypoint countdown as calculatedist, but over checkpointpaths[currentCheck].
 * dists1 also sets totaldistance to three times the summed length, and decre1 stops at the last
 * waypoint instead of wrapping. lapmanager sets currentpath back to 0 at each lap.
 */
using UnityEngine;

public class democheck : MonoBehaviour {
	public GameObject[] checkpointpaths;
	public Transform[] path;
	
	public float tempdist;
	
	public float dist;
	public int i;
	public float maindis;
	public int currentpath;
	public float totaldistance;
	public int currentCheck;
	public int x;
	public float distFromPath = 40;
	
	void Start() 
	{
		dists1 ();
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		decre1();
	}

	public void dists1()
	{
		
		
		path = checkpointpaths[currentCheck].GetComponentsInChildren<Transform>();
		i = 0;
		
		while (i<=path.Length)
		{
			if (i<path.Length - 1)
			{
				tempdist = Vector3.Distance(path[i].position , path[i+1].position);
			}
			dist = dist + tempdist;
			tempdist = 0;
			i = i + 1;
		}
		
		// For waypoint gaps of 100 and 50, dist becomes 150 and totaldistance 450.
		totaldistance = dist*3;
		
	}
		
	void OnGUI()
	{
	}
	void decre1()
	{
		path = checkpointpaths[currentCheck].GetComponentsInChildren<Transform>();
		
		Vector3 dirToMovePosition = transform.InverseTransformPoint(new Vector3(path[currentpath].position.x, this.transform.position.y, path[currentpath].position.z));
		
		if (dirToMovePosition.magnitude <= distFromPath) 
		{
			if (currentpath < path.Length - 1)
			{
				dist = dist - Vector3.Distance(path[currentpath+1].position ,path[currentpath].position);
				x = x + 1;
			}
			else 
			{
				// At the last waypoint nothing is subtracted, and currentpath stays there until it
				// is set from outside. dist is never clamped at zero here.
				currentpath = path.Length - 1;
			} 
			
			if (currentpath < path.Length - 1)
			{
				currentpath = currentpath + 1;
			}
		}
	}
}
