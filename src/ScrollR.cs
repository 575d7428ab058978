/*
 * Toggles sound when this object is clicked, swapping its sprite and setting the global
 * AudioListener volume to 0 or 0.5.
 */
using UnityEngine;

public class ScrollR : MonoBehaviour {

    public Sprite disablesound;
    public Sprite enablesound;
    public SpriteRenderer sr;
	public AudioSource justdance;

	private bool isSound = true; 

    // Use this for initialization
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
		isSound = true;
		AudioListener.volume = 0.5f;
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnMouseDown()
    {
		// The flag flips before the checks, so exactly one of the two branches runs per click.
		isSound = !isSound;

		if (!isSound) {
			sr.sprite = disablesound;
			AudioListener.volume = 0;
		}

		if (isSound){
			sr.sprite = enablesound;
			AudioListener.volume = 0.5f;
		}



    }

}
