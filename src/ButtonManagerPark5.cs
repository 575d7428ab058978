/*
 * Drives the Park5 pause menu: Pause freezes time and swaps the pause button for the panel,
 * Continue undoes both, and ListMenu or Restart load MenuPark or Park5.
 */
using UnityEngine;

public class ButtonManagerPark5 : MonoBehaviour {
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
	/// <summary>
	/// Time scale goes back to 1 first, since it would otherwise stay 0 in MenuPark.
	/// </summary>
	public void ListMenu(){
		Time.timeScale = 1;
		panelpause.SetActive(false);
		Application.LoadLevel("MenuPark");
	}
	public void Restart(){
		Time.timeScale = 1;
		panelpause.SetActive(false);
		Application.LoadLevel("Park5");
	}
}
