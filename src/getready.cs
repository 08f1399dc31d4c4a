using UnityEngine;
using System.Collections;
using System.Timers;
using UnityEngine.UI;



/// <summary>
/// Holds the race at a countdown. Start turns off the four AI behaviours and starts GetReady, which
/// shows 3, 2, 1 and GO! for 1.5 seconds each, then turns on the player's controller and the AI
/// cars.
/// </summary>
public class getready : MonoBehaviour {
	private bool showCountdown;
	public Font font;
	public MonoBehaviour AICarmovement1;
	public MonoBehaviour AICarmovement2;
	public MonoBehaviour AICarmovement3;
	public MonoBehaviour AICarmovement4;
	public Transform player;
	public bool enable;
	public Text count;
	public carenabler cc;
	private string countdown = string.Empty;


	
	void Start ()
	{
		AICarmovement1.enabled = false;
		AICarmovement2.enabled = false;
		AICarmovement3.enabled = false;
		AICarmovement4.enabled = false;
		StartCoroutine(GetReady());
		
	}
	
	void LateUpdate()
	{
		// Until enable is set, this disables the player's controller every frame after Update, so
		// nothing can start it early. It also fills player from carenabler before GetReady needs
		// it six seconds later.
		if(enable == false)
		{
			player = cc.playerCar;
			player.GetComponent<RCCCarControllerV2>().enabled = false;
		}
	}
	void Update()
	{
		
	}
	IEnumerator GetReady()
	{
		showCountdown = true;
		countdown = "3";
		// WaitForSeconds runs on scaled time, so the countdown only advances while Time.timeScale
		// is above zero.
		yield return new WaitForSeconds(1.5f);
		countdown = "2";
		yield return new WaitForSeconds(1.5f);
		countdown = "1";
		yield return new WaitForSeconds(1.5f);
		countdown = "GO!";
		yield return new WaitForSeconds(1.5f);
		showCountdown = false;
		enable = true;
		count.enabled = false;
		player.GetComponent<RCCCarControllerV2>().enabled = true;
		AICarmovement1.enabled = true;
		AICarmovement2.enabled = true;
		AICarmovement3.enabled = true;
		AICarmovement4.enabled = true;
		Time.timeScale = 1.0f;
		countdown = string.Empty;

	}
	void OnGUI()
	{
		if (this.showCountdown)
		{
			GUIStyle guiStyle = new GUIStyle();
			guiStyle.fontSize = 50;
			guiStyle.fontStyle = FontStyle.BoldAndItalic;
			guiStyle.font = font;
			guiStyle.normal.textColor = Color.green;
			GUI.skin.font = font;
			count.text = countdown;
		}
	}
}
