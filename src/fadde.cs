/*
 * Fades this renderer's material alpha each frame while timer runs down. The fade-in phase ends by
 * calling nT.nexts() or nT.prev(), chosen by prevornext. It then switches to a 2-second fade-out,
 * which finally hides nT.fades.
 */
using UnityEngine;

public class fadde : MonoBehaviour {
	Color color;
	public next nT;
	public float timer = 3.0f;
	public bool count = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(count){
			FadeIn();
		}
		else if(count == false){
			FadeOut();
		}
	}
	public void FadeOut()
	{
		timer -= Time.deltaTime;
        color = GetComponent<Renderer>().material.color;
		if (timer >= 0)
		{
			// The alpha step is per frame, not per second, so how far the fade goes depends on
			// frame rate.
			color.a -= 0.07f;
			  GetComponent<Renderer>().material.color = color;
		}
		if (timer <= 0)
		{
			timer = 0;
			nT.fades.SetActive(false);
		}
	}
	public void FadeIn()
	{
		timer -= Time.deltaTime;
		if (timer >= 0)
		{
			color.a += 0.06f;
			 GetComponent<Renderer>().material.color = color;
		}
		if(timer <=0)
		{
			if(nT.prevornext){
				nT.nexts();
				
			}
			else{
				nT.prev();
			}
			timer = 0;
			count = false;
			
			timer = 2.0f;
		}
	}
	
}
