/*
 * Pause-menu callbacks for a park level: Pause freezes scaled time and shows the pause panel,
 * Continue resumes play, and ListMenu and Restart reset timeScale before loading MenuPark or
 * Park1.
 */
using UnityEngine;

public class ButtonManagerPark1 : MonoBehaviour {

	public GameObject buttonpause;
	public GameObject panelpause;
	public GameObject panelback;



	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1024f/600f;
		Time.timeScale = 1;
		panelpause.SetActive (false);
		buttonpause.SetActive (true);

	
	}
	




	public void Pause(){
		Time.timeScale = 0;
		panelpause.SetActive (true);
		buttonpause.SetActive (false);
	}


	public void Continue(){
		Time.timeScale = 1;
		panelpause.SetActive (false);
		buttonpause.SetActive (true);

	}

	public void ListMenu(){
		// timeScale persists across scene loads, so it is reset before leaving or the menu would
		// open frozen.
		Time.timeScale = 1;
		panelpause.SetActive (false);
		Application.LoadLevel("MenuPark");

	}


	public void Restart(){
		Time.timeScale = 1;
		panelpause.SetActive (false);
		Application.LoadLevel ("Park1");

	
	}







}
