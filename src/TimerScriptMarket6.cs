/*
 * Counts down 70 seconds on this object's Text, then grades the manager's score: 220, 170 and 120
 * or more each open a win popup, add that many coins and unlock stage 3 in ChooseStage; lower
 * scores open the lose popup. Game time then freezes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TimerScriptMarket6 : MonoBehaviour {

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


        // Example: a score of 130 passes only the third test, so Win2PopUp opens and 120 coins are
        // added.
        if (manager.score >= 220)
        {
            WinPopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt ("coin", 0);
			coin += 220;
			PlayerPrefs.SetInt ("coin", coin);
			// Raises unlockLevelStage to 3 but never lowers it, and only while Market6 is the
			// loaded scene.
			if (Application.loadedLevelName == "Market6" && PlayerPrefs.GetInt ("unlockLevelStage", 1) < 3) {
				PlayerPrefs.SetInt ("unlockLevelStage", 3);
			} 
        }
        else if (manager.score >= 170)
        {
			Win1PopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt ("coin", 0);
			coin += 170;
			PlayerPrefs.SetInt ("coin", coin);
			if (Application.loadedLevelName == "Market6" && PlayerPrefs.GetInt ("unlockLevelStage", 1) < 3) {
				PlayerPrefs.SetInt ("unlockLevelStage", 3);
			} 

        }
		else if (manager.score >= 120)
		{
			Win2PopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt ("coin", 0);
			coin += 120;
			PlayerPrefs.SetInt ("coin", coin);
			if (Application.loadedLevelName == "Market6" && PlayerPrefs.GetInt ("unlockLevelStage", 1) < 3) {
				PlayerPrefs.SetInt ("unlockLevelStage", 3);
			} 

		}


		else 
        {
            LosePopUp.SetActive(true);
        }

        Time.timeScale = 0;
    }
}
