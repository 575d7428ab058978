/*
 * Drives the Park4 pause menu: Pause sets time scale to 0 and shows the panel in place of the
 * button, Continue reverses that, and ListMenu or Restart load MenuPark or Park4.
 */
using UnityEngine;

public class ButtonManagerPark4 : MonoBehaviour {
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
		Application.LoadLevel("MenuPark");
	}
	/// <summary>
	/// Unpause before reloading; time scale is global and survives the scene load.
	/// </summary>
	public void Restart(){
		Time.timeScale = 1;
		panelpause.SetActive(false);
		Application.LoadLevel("Park4");
	}
}
