/*
 * Drives the Market3 pause menu: Pause freezes time and swaps the pause button for the panel,
 * Continue undoes both, and ListMenu or Restart load MenuMarket or Market3.
 */
using UnityEngine;

public class ButtonManagerMarket3 : MonoBehaviour {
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
	/// <summary>
	/// Time scale is reset first because it survives scene loads and would otherwise freeze the
	/// reloaded level.
	/// </summary>
	public void Restart(){
		Time.timeScale = 1;
		panelpause.SetActive(false);
		Application.LoadLevel("Market3");
	}
}
