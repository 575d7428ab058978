/*
 * Pauses and resumes play by setting Time.timeScale to 0 or 1 and swapping which of the pause
 * panel and the pause button is visible.
 */
using UnityEngine;

public class ButtonManagerOption : MonoBehaviour {

    public GameObject buttonpause;
    public GameObject panelpause;
    public GameObject panelback;
    // Use this for initialization
    void Start () {
        // Reset on start because a zero scale set by Pause outlives the scene.
        Time.timeScale = 1;

        panelpause.SetActive(false);
        buttonpause.SetActive(true);

    }
	
    public void Pause()
    {
        Time.timeScale = 0;
        panelpause.SetActive(true);
        buttonpause.SetActive(false);
    }

    public void Continue()
    {
        Time.timeScale = 1;
        panelpause.SetActive(false);
        buttonpause.SetActive(true);


    }

}
