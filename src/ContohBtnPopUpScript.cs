using UnityEngine;

public class ContohBtnPopUpScript : MonoBehaviour
{

    public GameObject PopUp;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Wired to a UI button; shows and hides one panel and nothing else.
    /// </summary>
    public void Click()
    {
        PopUp.SetActive(true);
    }

    public void ClickBack()
    {
        PopUp.SetActive(false);
    }
}
