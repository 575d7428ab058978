using UnityEngine;

public class BGMScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Sound counts as on when the key was never saved.
        int x = PlayerPrefs.GetInt("isSound", 1);
        if (x == 0)
        {
            GetComponent<AudioSource>().enabled = false;
        }
        DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
        // Q wipes every saved key: coins, unlocks, purchases and sound settings.
        if(Input.GetKeyDown(KeyCode.Q))
        {
            PlayerPrefs.DeleteAll();
        }
		
	}
}
