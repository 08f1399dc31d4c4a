/*
 * Tracks how much of a waypoint path is left. dists adds up the gaps between the path's child
 * transforms into dist. Each frame, decre1 subtracts one gap when the object comes within
 * distFromPath of its current waypoint, and it wraps back to the first waypoint after the last.
 */
using UnityEngine;

public class calculatedist : MonoBehaviour 
{
	public GameObject pathgameobject;
	public Transform[] path;
	public int i;
	public int currentpath;
	public float tempdist;
	public float dist;
	public float maindis;
	public int distFromPath;
	public float totaldistance;
	
	void Start() 
	{
		dists ();
	}

	// Update is called once per frame
	void Update () 
	{
		decre1();
	}
	
	public void dists()
	{
		
		
		// GetComponentsInChildren also returns pathgameobject's own transform first. dist is not
		// cleared here, so each call adds one more full length.
		path = pathgameobject.GetComponentsInChildren<Transform>();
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
		
	}
	
	void decre1()
	{
		path = pathgameobject.GetComponentsInChildren<Transform>();
		
		// The waypoint is lifted to this object's height, so only horizontal distance counts.
		Vector3 dirToMovePosition = transform.InverseTransformPoint(new Vector3(path[currentpath].position.x, this.transform.position.y, path[currentpath].position.z));
		
		if (dirToMovePosition.magnitude <= distFromPath) 
		{
			if (currentpath < path.Length - 1)
			{
			
				dist = dist - Vector3.Distance(path[currentpath].position ,path[currentpath+1].position);
				
				currentpath = currentpath + 1;
			}
			else 
			{
				currentpath = 0;
			}
		}
		
		if(dist<0)
		{
			dist = 0;
		}
	}
}
