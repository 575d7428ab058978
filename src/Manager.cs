/*
 * Swaps the visibility of the pause panel and the pause button without changing Time.timeScale; a
 * mouse press on this object hides the panel and loads the "HousePlay" scene.
 */
using UnityEngine;

public class Manager : MonoBehaviour {

    public GameObject buttonpause;
    public GameObject panelpause;
    public GameObject panelback;

 	public void Pause()
    {

        panelpause.SetActive(true);
        buttonpause.SetActive(false);

    }

    public void Continue()
    {

        panelpause.SetActive(false);
        buttonpause.SetActive(true);
    }

    public void OnMouseDown()
    {

        panelpause.SetActive(false);
        Application.LoadLevel("HousePlay");
    }

}
