using UnityEngine;

/// <summary>
/// The player's money on the level selection: the saved money plus the prize won in the last race,
/// which is then cleared so that it counts once.
/// </summary>
public class LevelWallet : MonoBehaviour {
	public int Money;

	void Start () {
		Money = PlayerPrefs.GetInt("Money") + PlayerPrefs.GetInt("NewMoney");
		PlayerPrefs.SetInt("Money", Money);
		PlayerPrefs.SetInt("NewMoney", 0);
	}
}
