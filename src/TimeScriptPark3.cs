/*
 * Counts down 60 seconds on this object's Text, then grades manager.score: each win tier shows its
 * pop-up, adds its threshold in coins and, in Park3, raises unlockLevelP to 4; a lower score shows
 * the lose pop-up. Time then freezes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TimeScriptPark3 : MonoBehaviour {
	public GameManager manager;
	public GameObject WinPopUp;
	public GameObject Win1PopUp;
	public GameObject Win2PopUp;
	public GameObject LosePopUp;
	private int waktu = 60;
	
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1024f/600f;
		WinPopUp.SetActive(false);
		Win1PopUp.SetActive(false);
		Win2PopUp.SetActive(false);
		LosePopUp.SetActive(false);
		StartCoroutine (Timer ());

	}
	IEnumerator Timer () {
		while (waktu>0) {
			// Scaled-time wait, so the countdown stops while time scale is 0.
			yield return new WaitForSeconds (1);
			waktu--;
			GetComponent<Text>().text = waktu + "";
		}
		// Thresholds are inclusive: a score of exactly 210 takes the top tier and earns 210 coins.
		if (manager.score >= 210){
			WinPopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt("coin",0);
			coin += 210;
			PlayerPrefs.SetInt("coin",coin);
			// Only raises the unlock; a saved value of 4 or more is left as is.
			if (Application.loadedLevelName=="Park3" && PlayerPrefs.GetInt("unlockLevelP",1) < 4){
				PlayerPrefs.SetInt("unlockLevelP",4);
			}
			
		} else if (manager.score >= 160){
			Win1PopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt("coin",0);
			coin += 160;
			PlayerPrefs.SetInt("coin",coin);
			if (Application.loadedLevelName=="Park3" && PlayerPrefs.GetInt("unlockLevelP",1) < 4){
				PlayerPrefs.SetInt("unlockLevelP",4);
			}
			
		} else if (manager.score >= 110){
			Win2PopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt("coin",0);
			coin += 110;
			PlayerPrefs.SetInt("coin",coin);
			if (Application.loadedLevelName=="Park3" && PlayerPrefs.GetInt("unlockLevelP",1) < 4){
				PlayerPrefs.SetInt("unlockLevelP",4);
			}
			
		} else {
			LosePopUp.SetActive(true);
		}
		
		Time.timeScale = 0;
	}
}
