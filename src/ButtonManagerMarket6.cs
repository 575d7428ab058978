/*
 * Pause menu for Market6: Pause sets Time.timeScale to 0 and swaps the pause button for the panel,
 * Continue undoes both, and ListMenu and Restart unfreeze time before loading MenuMarket or
 * reloading Market6.
 */
using UnityEngine;

public class ButtonManagerMarket6 : MonoBehaviour
{
    public GameObject buttonpause,panelpause,panelback;
    // Use this for initialization
    void Start()
    {
        Camera.main.aspect = 1280f / 750f;
        // Time.timeScale is global and outlives a scene load, so a frozen value from earlier is
        // cleared here.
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
    public void ListMenu()
    {
        Time.timeScale = 1;
        panelpause.SetActive(false);
        Application.LoadLevel("MenuMarket");
    }

    public void Restart()
    {
        Time.timeScale = 1;
        panelpause.SetActive(false);
        Application.LoadLevel("Market6");
    }
}
