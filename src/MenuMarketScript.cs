/*
 * Shows the saved coin total and locks every market button past the saved unlockLevelM count,
 * which defaults to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuMarketScript : MonoBehaviour {

    public Text CoinTxt;
    public GameObject[] Buttons;
    public Sprite GambarLock;

    private int unlockLevel;
    private int coin;

    // Use this for initialization
    void Start()
    {
        Camera.main.aspect = 1280f / 750f;
        coin = PlayerPrefs.GetInt("coin", 0);
        unlockLevel = PlayerPrefs.GetInt("unlockLevelM", 1);
        for (int i = 0; i < Buttons.Length; i++)
        {
            // The Market5 timer raises unlockLevelM to 6, which leaves buttons 0 to 5 open and
            // locks index 6 onward.
            if (i >= unlockLevel)
            {
                Buttons[i].GetComponent<SpriteRenderer>().sprite = GambarLock;
                Buttons[i].GetComponent<BoxCollider2D>().enabled = false;
            }
        }

    }

    // Update is called once per frame
    void Update()
    {
        CoinTxt.text = " " + coin;
    }
}
