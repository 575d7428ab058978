/*
 * Counts the level down from 50 and grades it: Timer waits one second of scaled time per tick and
 * shows the seconds left on this object's Text. At zero it compares manager.score with 200, 150
 * and 100, shows the popup for the highest tier met and adds that threshold to the saved coin
 * total. On Household2, any tier also raises unlockLevelHousehold to at least 3. Below 100 only
 * the lose popup shows, and time is then frozen.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TimeSchool2 : MonoBehaviour {
	
	public GameManager manager;
	public GameObject WinPopUp;
	public GameObject Win1PopUp;
	public GameObject Win2PopUp;
	public GameObject LosePopUp;
	
	private int waktu = 50;
	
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
			
			
			// Shows the value after decrementing: 49 after the first second and 0 at the end.
			GetComponent<Text>().text = waktu + string.Empty;
		}
		
		if (manager.score >= 200)
		{
			WinPopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt("coin", 0);
			coin += 200;
			PlayerPrefs.SetInt("coin",coin);
			
			if (Application.loadedLevelName == "Household2")
			{
				// A missing key counts as 1, and the check only raises the value, so a higher
				// stored unlock is kept.
				if (PlayerPrefs.GetInt("unlockLevelHousehold", 1) < 3)
				{
					PlayerPrefs.SetInt("unlockLevelHousehold",3);
				}
			}
		}
		
		else if (manager.score >= 150)
		{
			// A score of 170 misses 200 but meets 150, so 150 coins are added, not 170.
			Win1PopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt("coin", 0);
			coin += 150;
			PlayerPrefs.SetInt("coin",coin);
			
			if (Application.loadedLevelName == "Household2")
			{
				if (PlayerPrefs.GetInt("unlockLevelHousehold", 1) < 3)
				{
					PlayerPrefs.SetInt("unlockLevelHousehold",3);
				}
			}
		}
		
		else if (manager.score >= 100)
		{
			Win2PopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt("coin", 0);
			coin += 100;
			PlayerPrefs.SetInt("coin",coin);
			
			if (Application.loadedLevelName == "Household2")
			{
				if (PlayerPrefs.GetInt("unlockLevelHousehold", 1) < 3)
				{
					PlayerPrefs.SetInt("unlockLevelHousehold",3);
				}
			}
		}
		
		else {
			LosePopUp.SetActive(true);
		}
		Time.timeScale = 0;
		
		
	}
}
