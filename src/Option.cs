/*
 * Toggles one saved on/off setting whose PlayerPrefs key is SimpanSound, defaulting to on, and
 * swaps the icon to match; for the key isSound it also switches the AudioSource on the object
 * named BGM.
 */
using UnityEngine;

public class Option : MonoBehaviour {

    private bool isSound = true;
    public Sprite disablesound, enablesound;
    public SpriteRenderer pict;
    public AudioSource sound;
    public string SimpanSound;
	// Use this for initialization
	void Start () {
        int temp = PlayerPrefs.GetInt(SimpanSound,1);
        if(temp == 0)
        {
            pict.sprite = disablesound;
            isSound = false;
        }
		
	}

    void OnMouseDown()
    {
        // The flag flips once per click, so exactly one of the two blocks below runs.
        isSound = !isSound;
        if (isSound == true)
        {
            pict.sprite = enablesound;
            if (SimpanSound == "isSound")
            {
                GameObject.Find("BGM").GetComponent<AudioSource>().enabled = true;
            }
            PlayerPrefs.SetInt(SimpanSound, 1);
        }

        if (isSound == false)
        {
            pict.sprite = disablesound;
            if (SimpanSound == "isSound")
            {
                GameObject.Find("BGM").GetComponent<AudioSource>().enabled = false;
            }
            PlayerPrefs.SetInt(SimpanSound, 0);
        }
    }
}
