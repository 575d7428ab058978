/*
 * Shows the saved coin total and locks every stage past the saved unlockLevelStage count, which
 * defaults to 1 and is raised by the Market6 timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChooseStage : MonoBehaviour {

    public Text CoinTxt;
    public GameObject[] Stage;
    public Sprite GambarLock;

    private int coin;
    private int unlockStage;

    // Use this for initialization
    void Start()
    {
        Camera.main.aspect = 1280f / 750f;
        coin = PlayerPrefs.GetInt("coin", 0);
        unlockStage = PlayerPrefs.GetInt("unlockLevelStage",1);
        for (int i = 0; i < Stage.Length; i++)
        {
            // With a count of 3, stages 0 to 2 stay open; a disabled collider stops mouse clicks
            // on locked ones.
            if (i >= unlockStage)
            {
                Stage[i].GetComponent<SpriteRenderer>().sprite = GambarLock;
                Stage[i].GetComponent<BoxCollider2D>().enabled = false;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        CoinTxt.text = " " + coin;
    }
}
