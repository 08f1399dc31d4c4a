/*
 * Handles a track menu with a lap count that arrow buttons keep between 2 and 6, and a play
 * button. Update redraws the count and shows only the arrows that can still change it. Tplay takes
 * the index selected in SwapLevelWeb, starts loading the matching scene, saves laps, money and
 * level number to PlayerPrefs and shows the loading object.
 */
using UnityEngine;
using UnityEngine.UI;
public class TrackMenuScript : MonoBehaviour
{
    public Text totalLap;
    public GameObject left;

    public GameObject right;
    public Text BestTime;
    /// <summary>
    /// Lap count; the arrow methods keep it within 2 to 6, starting at 2.
    /// </summary>
    public int total = 2;
    public SwapLevelWeb lS;

    public Text demo;
    public GameObject Loading;
    public LevelWallet lW;
    // Use this for initialization
    void Start()
    {
        // Only the demo text, best time and loading indicator start hidden; the arrows are set by
        // Update from the first frame.
        demo.enabled = false;
        BestTime.enabled = false;
        Loading.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        totalLap.text = total + "";
        // Runs every frame, so arrow visibility always follows total; e.g. 6 shows only left, 2
        // only right and 4 both.
        if (total >= 6)
        {
            left.SetActive(true);
            right.SetActive(false);
        }
        else if (total <= 2)
        {

            left.SetActive(false);
            right.SetActive(true);
        }
        else
        {
            left.SetActive(true);
            right.SetActive(true);
        }
    }
    public void leftArrow()
    {
        // At the lower bound the arrow is hidden instead of decrementing, so total never drops
        // below 2.
        if (total <= 2)
        {
            left.SetActive(false);
        }
        else
        {
            total--;
        }
    }
    public void RightArrow()
    {
        // Mirrors leftArrow at the upper bound, so total never exceeds 6.
        if (total >= 6)
        {
            right.SetActive(false);
        }
        else
        {
            total++;
        }
    }
    public void Tplay()
    {
        demo.enabled = false;

        // Index n loads scene "Level" n+1; e.g. index 3 loads Level4 and saves CurrentLevel 4. An
        // index outside 0 to 8 matches no case, so nothing loads, nothing is saved and Loading
        // stays hidden.
        switch (lS.currentcar)
        {
            case 0:
                Application.LoadLevelAsync("Level1");
                // Every case writes the same three keys: the chosen lap count, the wallet's
                // current money and the one-based level number.
                PlayerPrefs.SetInt("TotalLap", total);
                PlayerPrefs.SetInt("Money", lW.Money);
                PlayerPrefs.SetInt("CurrentLevel", (lS.currentcar + 1));
                Loading.SetActive(true);
                break;
            case 1:
                Application.LoadLevelAsync("Level2");
                PlayerPrefs.SetInt("TotalLap", total);
                PlayerPrefs.SetInt("Money", lW.Money);
                PlayerPrefs.SetInt("CurrentLevel", (lS.currentcar + 1));
                Loading.SetActive(true);
                break;
            case 2:
                Application.LoadLevelAsync("Level3");
                PlayerPrefs.SetInt("TotalLap", total);
                PlayerPrefs.SetInt("Money", lW.Money);
                PlayerPrefs.SetInt("CurrentLevel", (lS.currentcar + 1));
                Loading.SetActive(true);
                break;

            case 3:
                Application.LoadLevelAsync("Level4");
                PlayerPrefs.SetInt("TotalLap", total);
                PlayerPrefs.SetInt("Money", lW.Money);
                PlayerPrefs.SetInt("CurrentLevel", (lS.currentcar + 1));
                Loading.SetActive(true);
                break;
            case 4:
                Application.LoadLevelAsync("Level5");
                PlayerPrefs.SetInt("TotalLap", total);
                PlayerPrefs.SetInt("Money", lW.Money);
                PlayerPrefs.SetInt("CurrentLevel", (lS.currentcar + 1));
                Loading.SetActive(true);
                break;
            case 5:
                Application.LoadLevelAsync("Level6");
                PlayerPrefs.SetInt("TotalLap", total);
                PlayerPrefs.SetInt("Money", lW.Money);
                PlayerPrefs.SetInt("CurrentLevel", (lS.currentcar + 1));
                Loading.SetActive(true);
                break;
            case 6:
                Application.LoadLevelAsync("Level7");
                PlayerPrefs.SetInt("TotalLap", total);
                PlayerPrefs.SetInt("Money", lW.Money);
                PlayerPrefs.SetInt("CurrentLevel", (lS.currentcar + 1));
                Loading.SetActive(true);
                break;
            case 7:
                Application.LoadLevelAsync("Level8");
                PlayerPrefs.SetInt("TotalLap", total);
                PlayerPrefs.SetInt("Money", lW.Money);
                PlayerPrefs.SetInt("CurrentLevel", (lS.currentcar + 1));
                Loading.SetActive(true);
                break;
            case 8:
                Application.LoadLevelAsync("Level9");
                PlayerPrefs.SetInt("TotalLap", total);
                PlayerPrefs.SetInt("Money", lW.Money);
                PlayerPrefs.SetInt("CurrentLevel", (lS.currentcar + 1));
                Loading.SetActive(true);
                break;

        }

    }
}
