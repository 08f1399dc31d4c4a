// Stand-in for the road tool asset (not its code): a road's settings and the markers along it,
// holding what SurfaceScript reads.
using UnityEngine;

namespace EasyRoads3D {

	public class RoadObjectScript : MonoBehaviour {
		// 0: plain surface; otherwise transparent.
		public int materialType;
		public float surfaceOpacity = 1f;
	}
}

public class MarkerScript : MonoBehaviour {
	public EasyRoads3D.RoadObjectScript objectScript;
}
