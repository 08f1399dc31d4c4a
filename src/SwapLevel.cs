using UnityEngine;

/// <summary>
/// Touch-driven car picker. The chosen index lives in nT.currentcar, and the camera is reparented
/// to the active car so it moves with it.
/// </summary>
public class SwapLevel : MonoBehaviour {
		Vector2 firstPressPos;
		Vector2 secondPressPos;
		Vector2 currentSwipe;
		public int currentcar=0;
		public GameObject[] cars;
		public next nT;
		public GameObject cameras;
		public int i;
		public GameObject fades;
		public fadde fade;
		public bool prevornext;
		public bool enable=true;
		// Use this for initialization
		public void Start () {
				enabled = true;
				cars [nT.currentcar].SetActive (true);
				cameras.transform.parent = cars [nT.currentcar].transform;
		}
	
		// Update is called once per frame
		public void Update () {
		
		// Only the first touch is read; extra fingers are ignored.
		if(Input.touches.Length>0)
			{
				//Here we check if our touch happened on this frame, it's true only the first frame of our touch.
				Touch t = Input.GetTouch(0);
				if(t.phase == TouchPhase.Began)
				{
					firstPressPos=  new Vector2(t.position.x, t.position.y);
				}
				//check if finger removed from the screen.
				if(t.phase==TouchPhase.Ended)
				{
					//again save the position of finger but this time when it is removed from the screen
					secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
					//This below created vector allows me to identify the direction of user swipe.
					currentSwipe=new Vector2(secondPressPos.x-firstPressPos.x,secondPressPos.y-firstPressPos.y);
						
					//normalize the vector to its 1 unit.
					currentSwipe.Normalize();
			

					//swipe left
					if(currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y <0.5f)
					{
						// After Normalize, a y between -0.5 and 0.5 keeps the swipe within about
						// 30 degrees of horizontal. For example, (0.9, 0.43) counts but (0.7, 0.7)
						// does not. A zero-length tap normalizes to (0,0) and matches neither
						// branch.
						nT.prevornext=true;
						fades.SetActive(true);
						// A swipe records the direction and starts a 2-second fade-in; at its end
						// fadde steps nT's car forward or back, then fades out and hides the fade.
						fade.timer=2.0f;
						fade.count=true;
						fade.FadeIn();
					}
					//swipe right
					if(currentSwipe.x > 0  && currentSwipe.y > -0.5f && currentSwipe.y <0.5f)
					{
						nT.prevornext=false;
						fades.SetActive(true);
						fade.timer=2.0f;
						fade.count=true;
						fade.FadeIn();
						
					}
				
			}
		}
	}
		public void prev()
		{
				print ("next");
				// Steps back and wraps from 0 to the last car. The old car is hidden
				// before the new one is shown, so only one is active at a time.
				if (nT.currentcar > 0) {
						cars [nT.currentcar].SetActive (false);

						nT.currentcar = nT.currentcar - 1;
						// The camera is reparented before the car is activated, so it is already
						// attached when the car appears.
						cameras.transform.parent = cars [nT.currentcar].transform;
						cars [nT.currentcar].SetActive (true);

				} else {
						cars [nT.currentcar].SetActive (false);

						nT.currentcar = cars.Length - 1;
						cameras.transform.parent = cars [nT.currentcar].transform;
						cars [nT.currentcar].SetActive (true);

				}
	}
	public void next()
	{
			print ("next");
			if (nT.currentcar < cars.Length - 1) {
					cars [nT.currentcar].SetActive (false);

					nT.currentcar = nT.currentcar + 1;
					cameras.transform.parent = cars [nT.currentcar].transform;
					cars [nT.currentcar].SetActive (true);

			} else {
					cars [nT.currentcar].SetActive (false);

					nT.currentcar = 0;
					cameras.transform.parent = cars [nT.currentcar].transform;
					cars [nT.currentcar].SetActive (true);

			}
	}
		/// <summary>
		/// Hides every car regardless of the current index.
		/// </summary>
		void disableall(){
				foreach (GameObject a in cars) {
						a.SetActive (false);
				}
		}
		void back()
		{
				Application.LoadLevel ("Mainpage");
		}
}
