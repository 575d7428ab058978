/*
 * Shows the saved coin total and locks every household button past the saved unlockLevelHousehold
 * count, which defaults to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuHouseholdScript : MonoBehaviour {

    public Text CoinTxt;
    public GameObject[] Buttons;
    public Sprite GambarLock;

    private int coin;
    private int unlockLevel;

    // Use this for initialization
    void Start()
    {
        Camera.main.aspect = 1280f / 750f;
        coin = PlayerPrefs.GetInt("coin", 0);
        unlockLevel = PlayerPrefs.GetInt("unlockLevelHousehold",1);
        for (int i = 0; i < Buttons.Length; i++)
        {
            // At the default count of 1 only Buttons[0] stays clickable; a disabled collider
            // blocks clicks on the rest.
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
