/*
 * Forces a 1280:750 camera aspect, destroys the second object tagged bgm when more than one is
 * found, and shows a quit confirmation on Escape whose buttons quit the app or hide it.
 */
using UnityEngine;

public class BGM : MonoBehaviour {
    public GameObject ObjQuit;

	// Use this for initialization
	void Start () {
        Camera.main.aspect = 1280f / 750f;
        GameObject[] x = GameObject.FindGameObjectsWithTag("bgm");
        ObjQuit.SetActive(false);
        if(x.Length > 1)
        {
            Destroy(x[1]);
        }
	}
	
	// Update is called once per frame
	void Update () {
		
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            ObjQuit.SetActive(true);
        }
	}

    public void YesQuit()
    {
        Application.Quit();
    }
    public void NoQuit()
    {
        ObjQuit.SetActive(false);
    }
}
