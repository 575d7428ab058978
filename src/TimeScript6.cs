/*
 * Counts down 70 seconds on this object's Text using scaled time, then grades manager.score
 * against 220, 170 and 120. The highest tier met shows its popup and adds that threshold to the
 * saved coin total. In scenes School1 to School5, any tier also raises unlockLevel to the next
 * level number. Below 120 only the lose popup shows, and time is frozen in every case.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TimeScript6 : MonoBehaviour {
	
	public GameManager manager;
	public GameObject WinPopUp;
	public GameObject Win1PopUp;
	public GameObject Win2PopUp;
	public GameObject LosePopUp;
	
	private int waktu = 70;
	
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
			// WaitForSeconds runs on scaled time, so the countdown stops while the game is paused.
			yield return new WaitForSeconds(1F);
			waktu--;
			
			
			// Starting at 70, the Text reads 69 after one second and 0 once the loop exits.
			GetComponent<Text>().text = waktu + string.Empty;
		}
		
		if (manager.score >= 220)
		{
			WinPopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt("coin", 0);
			coin += 220;
			PlayerPrefs.SetInt("coin",coin);
			
			// Scene School n raises unlockLevel to n + 1, so School3 gives 4; any other scene name
			// leaves it unchanged. Each tier repeats this same chain.
			if (Application.loadedLevelName == "School1")
			{
				// A missing key reads as 1, and the value is only raised: a stored 5 stays 5 after
				// clearing School1.
				if (PlayerPrefs.GetInt("unlockLevel", 1) < 2)
				{
					PlayerPrefs.SetInt("unlockLevel",2);
				}
			}
			else if (Application.loadedLevelName == "School2")
			{
				if (PlayerPrefs.GetInt("unlockLevel", 1) < 3)
				{
					PlayerPrefs.SetInt("unlockLevel",3);
				}
			}
			else if (Application.loadedLevelName == "School3")
			{
				if (PlayerPrefs.GetInt("unlockLevel", 1) < 4)
				{
					PlayerPrefs.SetInt("unlockLevel",4);
				}
			}
			else if (Application.loadedLevelName == "School4")
			{
				if (PlayerPrefs.GetInt("unlockLevel", 1) < 5)
				{
					PlayerPrefs.SetInt("unlockLevel",5);
				}
			}
			else if (Application.loadedLevelName == "School5")
			{
				if (PlayerPrefs.GetInt("unlockLevel", 1) < 6)
				{
					PlayerPrefs.SetInt("unlockLevel",6);
				}
			}
		}
		
		else if (manager.score >= 170)
		{
			// A score of 219 misses 220 and earns 170 coins, and it still unlocks the next level.
			Win1PopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt("coin", 0);
			coin += 170;
			PlayerPrefs.SetInt("coin",coin);
			
			if (Application.loadedLevelName == "School1")
			{
				if (PlayerPrefs.GetInt("unlockLevel", 1) < 2)
				{
					PlayerPrefs.SetInt("unlockLevel",2);
				}
			}
			else if (Application.loadedLevelName == "School2")
			{
				if (PlayerPrefs.GetInt("unlockLevel", 1) < 3)
				{
					PlayerPrefs.SetInt("unlockLevel",3);
				}
			}
			else if (Application.loadedLevelName == "School3")
			{
				if (PlayerPrefs.GetInt("unlockLevel", 1) < 4)
				{
					PlayerPrefs.SetInt("unlockLevel",4);
				}
			}
			else if (Application.loadedLevelName == "School4")
			{
				if (PlayerPrefs.GetInt("unlockLevel", 1) < 5)
				{
					PlayerPrefs.SetInt("unlockLevel",5);
				}
			}
			else if (Application.loadedLevelName == "School5")
			{
				if (PlayerPrefs.GetInt("unlockLevel", 1) < 6)
				{
					PlayerPrefs.SetInt("unlockLevel",6);
				}
			}
		}
		
		else if (manager.score >= 120)
		{
			// The lowest passing tier unlocks just as the top tier does; only the coin reward
			// differs.
			Win2PopUp.SetActive(true);
			int coin = PlayerPrefs.GetInt("coin", 0);
			coin += 120;
			PlayerPrefs.SetInt("coin",coin);
			
			if (Application.loadedLevelName == "School1")
			{
				if (PlayerPrefs.GetInt("unlockLevel", 1) < 2)
				{
					PlayerPrefs.SetInt("unlockLevel",2);
				}
			}
			else if (Application.loadedLevelName == "School2")
			{
				if (PlayerPrefs.GetInt("unlockLevel", 1) < 3)
				{
					PlayerPrefs.SetInt("unlockLevel",3);
				}
			}
			else if (Application.loadedLevelName == "School3")
			{
				if (PlayerPrefs.GetInt("unlockLevel", 1) < 4)
				{
					PlayerPrefs.SetInt("unlockLevel",4);
				}
			}
			else if (Application.loadedLevelName == "School4")
			{
				if (PlayerPrefs.GetInt("unlockLevel", 1) < 5)
				{
					PlayerPrefs.SetInt("unlockLevel",5);
				}
			}
			else if (Application.loadedLevelName == "School5")
			{
				if (PlayerPrefs.GetInt("unlockLevel", 1) < 6)
				{
					PlayerPrefs.SetInt("unlockLevel",6);
				}
			}
		}
		
		else {
			// Only a score under 120 reaches here: no coins are added and no level is unlocked.
			LosePopUp.SetActive(true);
		}
		// Freezes the scene behind the popup; leaving through a scene load is what restores
		// timeScale.
		Time.timeScale = 0;
		
		
	}
}
