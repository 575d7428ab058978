using UnityEngine;

public class EncyBtn : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Only fires if this object has a collider.
    /// </summary>
    private void OnMouseDown()
    {
        Application.LoadLevel("Ensiklopedia");
    }

}
