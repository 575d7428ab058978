/*
 * Drives the Park3 pause menu: Pause freezes time and swaps the pause button for the panel,
 * Continue undoes both, and ListMenu or Restart load MenuPark or Park3.
 */
using UnityEngine;

public class ButtonManagerPark3 : MonoBehaviour {
	public GameObject buttonpause;
	public GameObject panelpause;
	public GameObject panelback;
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1024f/600f;
		// Reset on entry, because a scene left while paused would leave time scale at 0.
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
		Application.LoadLevel("MenuPark");
	}
	public void Restart(){
		Time.timeScale = 1;
		panelpause.SetActive(false);
		Application.LoadLevel("Park3");
	}
}
