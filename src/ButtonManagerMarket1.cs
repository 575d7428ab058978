/*
 * Drives the Market1 pause menu: Pause zeroes time scale and swaps the pause button for the panel,
 * Continue reverses that, and ListMenu or Restart load MenuMarket or Market1.
 */
using UnityEngine;

public class ButtonManagerMarket1 : MonoBehaviour {
	public GameObject buttonpause;
	public GameObject panelpause;
	public GameObject panelback;
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1024f/600f;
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
		// Unpause before loading; time scale is global and carries into the next scene.
		Time.timeScale = 1;
		panelpause.SetActive(false);
		Application.LoadLevel("Market1");
	}
}
