/*
 * Shows the saved coin total and locks every park level past the saved unlockLevelP count, which
 * defaults to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuParkScript : MonoBehaviour {

    public Text CoinTxt;
    public GameObject[] Level;
    public Sprite GambarLock;

    private int coin;
    private int unlockLevel;

    // Use this for initialization
    void Start()
    {
        Camera.main.aspect = 1280f / 750f;
        coin = PlayerPrefs.GetInt("coin", 0);
        unlockLevel = PlayerPrefs.GetInt("unlockLevelP",1);
        for (int i = 0; i < Level.Length; i++)
        {
            // At a count of 2, Level[0] and Level[1] stay open; a disabled collider blocks clicks
            // on the rest.
            if (i >= unlockLevel)
            {
                Level[i].GetComponent<SpriteRenderer>().sprite = GambarLock;
                Level[i].GetComponent<BoxCollider2D>().enabled = false;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        CoinTxt.text = " "+coin;
    }
}
