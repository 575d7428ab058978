/*
 * Counts down 50 seconds on this object's Text, then grades manager.score: each win tier shows its
 * pop-up, adds its threshold in coins and, in Park2, raises unlockLevelP to 3; a lower score shows
 * the lose pop-up. Time then freezes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TimeScriptPark2 : MonoBehaviour {
	public GameManager manager;
	public GameObject WinPopUp;
	public GameObject Win1PopUp;
	public GameObject Win2PopUp;
	public GameObject LosePopUp;
	private int waktu = 50;
	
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
		// Checked highest first: a score of 120 fails 200 and 150, passes 100, and earns 100
		// coins.
		if (manager.score >= 200){
			WinPopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt("coin",0);
			coin += 200;
			PlayerPrefs.SetInt("coin",coin);
			// Only raises the unlock; a saved value of 3 or more is left as is.
			if (Application.loadedLevelName=="Park2" && PlayerPrefs.GetInt("unlockLevelP",1) < 3){
				PlayerPrefs.SetInt("unlockLevelP",3);
			}
			
		} else if (manager.score >= 150){
			Win1PopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt("coin",0);
			coin += 150;
			PlayerPrefs.SetInt("coin",coin);
			if (Application.loadedLevelName=="Park2" && PlayerPrefs.GetInt("unlockLevelP",1) < 3){
				PlayerPrefs.SetInt("unlockLevelP",3);
			}
			
		} else if (manager.score >= 100){
			Win2PopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt("coin",0);
			coin += 100;
			PlayerPrefs.SetInt("coin",coin);
			if (Application.loadedLevelName=="Park2" && PlayerPrefs.GetInt("unlockLevelP",1) < 3){
				PlayerPrefs.SetInt("unlockLevelP",3);
			}
			
		} else {
			LosePopUp.SetActive(true);
		}
		
		Time.timeScale = 0;
	} 
}
