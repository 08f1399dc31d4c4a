using UnityEngine;

/// <summary>
/// The player's place: 1 plus the computer cars that have crossed the lap line at least as often as
/// the player. Both counters count down from the total laps.
/// </summary>
public class ranking : MonoBehaviour {
	public aitimer[] ai;
	public int currentRank = 1;

	public void rank () {
		int playerCounter = GetComponent<lapmanager>().counter;
		currentRank = 1;
		foreach (aitimer a in ai)
		{
			if (a.counter <= playerCounter)
				currentRank++;
		}
	}
}
