/*
 * Holds the score that the scoring scripts change, redraws it as score/maxScore every frame, and
 * disables every listed audio source when the stored "isSound1" flag is 0.
 */
using UnityEngine;
using UnityEngine.UI;


public class GameManager : MonoBehaviour {

    public int score;
    public int maxScore;
    public Text ScoreTxt;
    public AudioSource[] sumberSuara;
	// Use this for initialization
	void Start () {
        int x = PlayerPrefs.GetInt("isSound1", 1);
        if (x == 0)
        {
            for (int i = 0; i < sumberSuara.Length; i++)
            {
                sumberSuara[i].enabled = false;
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
        ScoreTxt.text = score + "/" + maxScore;
	}
}
