/*
 * Shows one object from a list at a time and lets a horizontal mouse drag cycle through them. On
 * mouse release it takes the normalized drag from the press point and only acts when the drag is
 * mostly sideways. A left drag moves to the next index and a right drag to the previous one, both
 * wrapping at the ends. The public currentcar index is the selection that other scripts read.
 */
using UnityEngine;

public class SwapLevelWeb : MonoBehaviour {
		public Vector2 firstPressPos;
		public Vector2 secondPressPos;
		public Vector2 currentSwipe;
		public int currentcar=0;
		public GameObject[] cars;
		public int i;

		// Use this for initialization
		public void Start () {

				// Hiding every entry first leaves only the starting index visible, whatever the
				// scene's initial active states were.
				disableall ();
				cars [currentcar].SetActive (true);
		}
	
		// Update is called once per frame
		public void Update () {
		
		 // The press position is kept until release so the whole drag is measured as one vector.
		 if(Input.GetMouseButtonDown(0))
			{
					firstPressPos= new Vector2(Input.mousePosition.x,Input.mousePosition.y);
			}
				if(Input.GetMouseButtonUp(0))
			{
					secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
					//Vector that identify the direction of swipe.
					currentSwipe=new Vector2(secondPressPos.x-firstPressPos.x,secondPressPos.y-firstPressPos.y);
				//normalize the vector to its 1 unit.
				
					currentSwipe.Normalize();
				//swipe left
					if(currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y <0.5f)
					{
							
							// Reached for a leftward drag within about 30 degrees of horizontal;
							// e.g. (100,200) to (40,210) gives (-60,10), normalized about
							// (-0.99,0.16). A plain click gives a zero vector and matches neither
							// branch.
							if (currentcar < cars.Length - 1) {
									cars [currentcar].SetActive (false);
									currentcar = currentcar + 1;
									cars [currentcar].SetActive (true);
		
							} else {
									cars [currentcar].SetActive (false);
									currentcar = 0;
									cars [currentcar].SetActive (true);
						
							}
					}
				//swipe right
					if(currentSwipe.x > 0  && currentSwipe.y > -0.5f && currentSwipe.y <0.5f)
					{
							// Index 0 wraps to the last entry; any other index steps down by one.
							if (currentcar < 1) {
									cars [currentcar].SetActive (false);
									currentcar = cars.Length -1;
									cars [currentcar].SetActive (true);
						
							} else {
									cars [currentcar].SetActive (false);
									currentcar = currentcar - 1;
									cars [currentcar].SetActive (true);
						
							}
					}

			
		}
}
		void disableall(){
				foreach (GameObject a in cars) {
						a.SetActive (false);
				}
		}
		void back()
		{
				Application.LoadLevel ("mainpage");
		}
	
}
