/*
 * Drives the Market2 pause menu: Pause zeroes time scale and shows the panel in place of the pause
 * button, Continue reverses that, and ListMenu or Restart load MenuMarket or Market2.
 */
using UnityEngine;

public class ButtonManagerMarket2 : MonoBehaviour {
	public GameObject buttonpause;
	public GameObject panelpause;
	public GameObject panelback;
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1024f/600f;
		// Reset on entry, since time scale stays 0 if the previous scene was left while paused.
		Time.timeScale=1;
		panelpause.SetActive(false);
		buttonpause.SetActive(true);
	
	}
	
	public void Pause(){
		Time.timeScale = 0;
		panelpause.SetActive(true);
		buttonpause.SetActive(false);
	}
	public void Continue(){
		Time.timeScale = 1;
		panelpause.SetActive(false);
		buttonpause.SetActive(true);	
	}
	public void ListMenu(){
		Time.timeScale = 1;
		panelpause.SetActive(false);
		Application.LoadLevel("MenuMarket");
	}
	public void Restart(){
		Time.timeScale = 1;
		panelpause.SetActive(false);
		Application.LoadLevel("Market2");
	}
}
