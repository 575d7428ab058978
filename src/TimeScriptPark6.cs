/*
 * Counts down 70 seconds on this object's Text, then grades manager.score: each win tier shows its
 * pop-up, adds its threshold in coins and, in Park6, raises the separate unlockLevelStage key to
 * 2; a lower score shows the lose pop-up. Time then freezes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TimeScriptPark6 : MonoBehaviour {
	public GameManager manager;
	public GameObject WinPopUp;
	public GameObject Win1PopUp;
	public GameObject Win2PopUp;
	public GameObject LosePopUp;
	private int waktu = 70;
	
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
			// Scaled-time wait, so the countdown pauses while time scale is 0.
			yield return new WaitForSeconds (1);
			waktu--;
			GetComponent<Text>().text = waktu + "";
		}
		// Checked highest first: a score of 150 fails 220 and 170, passes 120, and earns 120
		// coins.
		if (manager.score >= 220){
			WinPopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt("coin",0);
			coin += 220;
			PlayerPrefs.SetInt("coin",coin);
			// Only raises the unlock from its default of 1; a saved 2 or more stays.
			if (Application.loadedLevelName=="Park6" && PlayerPrefs.GetInt("unlockLevelStage",1) < 2){
				PlayerPrefs.SetInt("unlockLevelStage",2);
			}
			
		} else if (manager.score >= 170){
			Win1PopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt("coin",0);
			coin += 170;
			PlayerPrefs.SetInt("coin",coin);
			if (Application.loadedLevelName=="Park6" && PlayerPrefs.GetInt("unlockLevelStage",1) < 2){
				PlayerPrefs.SetInt("unlockLevelStage",2);
			}
			
		} else if (manager.score >= 120){
			Win2PopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt("coin",0);
			coin += 120;
			PlayerPrefs.SetInt("coin",coin);
			if (Application.loadedLevelName=="Park6" && PlayerPrefs.GetInt("unlockLevelStage",1) < 2){
				PlayerPrefs.SetInt("unlockLevelStage",2);
			}
			
		} else {
			LosePopUp.SetActive(true);
		}
		
		Time.timeScale = 0;
	}
}
