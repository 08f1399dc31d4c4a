using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The race's results: names and finish times in the order the cars finish, shown on the results
/// panel's rows.
/// </summary>
public class ranksinlap : MonoBehaviour {
	public GameObject rankingCollection;
	public string[] rank = new string[5];
	public string[] time = new string[5];
	public int incre; //next free place
	public Text[] rows;

	void Update () {
		for (int i = 0; i < incre; i++)
		{
			rows[i].text = (i + 1) + ". " + rank[i] + " " + time[i];
		}
	}
}
