/*
 * Runs a 60-second countdown shown on this object's Text, then grades manager.score against 210,
 * 160 and 110. The highest tier met shows its popup and adds that threshold to the saved coin
 * total. On Household3, any tier also raises unlockLevelHousehold to at least 4. Below 110 only
 * the lose popup shows, and time is frozen either way.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TimeScript3 : MonoBehaviour {
	
	public GameManager manager;
	public GameObject WinPopUp;
	public GameObject Win1PopUp;
	public GameObject Win2PopUp;
	public GameObject LosePopUp;
	
	private int waktu = 60;
	
	void Start () {
		Camera.main.aspect = 1024f/600f;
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
			yield return new WaitForSeconds(1F);
			waktu--;
			
			
			// Starting at 60, the Text reads 59 after one second and 0 when the loop ends.
			GetComponent<Text>().text = waktu + string.Empty;
		}
		
		if (manager.score >= 210)
		{
			WinPopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt("coin", 0);
			coin += 210;
			PlayerPrefs.SetInt("coin",coin);
			
			if (Application.loadedLevelName == "Household3")
			{
				// Missing key reads as 1; the unlock is only ever raised here, never lowered.
				if (PlayerPrefs.GetInt("unlockLevelHousehold", 1) < 4)
				{
					PlayerPrefs.SetInt("unlockLevelHousehold",4);
				}
			}
		}
		
		else if (manager.score >= 160)
		{
			// Example: a score of 200 falls in this tier and earns 160 coins.
			Win1PopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt("coin", 0);
			coin += 160;
			PlayerPrefs.SetInt("coin",coin);
			
			if (Application.loadedLevelName == "Household3")
			{
				if (PlayerPrefs.GetInt("unlockLevelHousehold", 1) < 4)
				{
					PlayerPrefs.SetInt("unlockLevelHousehold",4);
				}
			}
		}
		
		else if (manager.score >= 110)
		{
			Win2PopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt("coin", 0);
			coin += 110;
			PlayerPrefs.SetInt("coin",coin);
			
			if (Application.loadedLevelName == "Household3")
			{
				if (PlayerPrefs.GetInt("unlockLevelHousehold", 1) < 4)
				{
					PlayerPrefs.SetInt("unlockLevelHousehold",4);
				}
			}
		}
		
		else {
			LosePopUp.SetActive(true);
		}
		// Stops scaled time so play halts behind whichever popup is showing.
		Time.timeScale = 0;
		
		
	}
}
