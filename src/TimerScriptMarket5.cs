/*
 * Counts down 70 seconds on this object's Text, then grades the manager's score: 220, 170 and 120
 * or more each open a win popup, add that many coins and unlock market level 6; lower scores open
 * the lose popup. Game time then freezes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TimerScriptMarket5 : MonoBehaviour {

    private int waktu=70;
	public GameManager manager;
	public GameObject WinPopUp,Win1PopUp,Win2PopUp,LosePopUp;

    // Use this for initialization
    void Start()
    {
        Camera.main.aspect = 1280f / 750f;
        WinPopUp.SetActive(false);
		Win1PopUp.SetActive(false);
		Win2PopUp.SetActive(false);
        LosePopUp.SetActive(false);
        StartCoroutine(Timer());

    }
    IEnumerator Timer()
    {
        while (waktu > 0)
        {
            // WaitForSeconds uses scaled time, so pausing with timeScale 0 also halts the
            // countdown.
            yield return new WaitForSeconds(1);

            waktu--;
            GetComponent<UnityEngine.UI.Text>().text = waktu + "";
        }

        // Example: a score of 190 fails the first test and passes the second, so Win1PopUp opens
        // and 170 coins are added.
        if (manager.score >= 220)
        {
            WinPopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt ("coin", 0);
			coin += 220;
			PlayerPrefs.SetInt ("coin", coin);
			// Raises unlockLevelM to 6 but never lowers it, and only while Market5 is the loaded
			// scene.
			if (Application.loadedLevelName == "Market5" && PlayerPrefs.GetInt ("unlockLevelM", 1) < 6) {
				PlayerPrefs.SetInt ("unlockLevelM", 6);
			} 
        }
        else if (manager.score >= 170)
        {
			Win1PopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt ("coin", 0);
			coin += 170;
			PlayerPrefs.SetInt ("coin", coin);
			if (Application.loadedLevelName == "Market5" && PlayerPrefs.GetInt ("unlockLevelM", 1) < 6) {
				PlayerPrefs.SetInt ("unlockLevelM", 6);
			} 

        }
		else if (manager.score >= 120)
		{
			Win2PopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt ("coin", 0);
			coin += 120;
			PlayerPrefs.SetInt ("coin", coin);
			if (Application.loadedLevelName == "Market5" && PlayerPrefs.GetInt ("unlockLevelM", 1) < 6) {
				PlayerPrefs.SetInt ("unlockLevelM", 6);
			} 

		}


		else 
        {
            LosePopUp.SetActive(true);
        }

        Time.timeScale = 0;
    }
}
