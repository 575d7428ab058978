/*
 * Lets the player drag this object with the mouse, pinned to z = 0 in world space, and destroys it
 * ten seconds after it starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DragDrop : MonoBehaviour {

	// Use this for initialization
	void Start () {
        StartCoroutine(UmurSampah());
	}

    void OnMouseDrag()
    {
        Vector3 pos = this.gameObject.transform.position;
        pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        pos.z = .0f;

        this.gameObject.transform.position = pos;

    }
    IEnumerator UmurSampah()
    {
        yield return new WaitForSeconds(10);
        Destroy(this.gameObject);
    }
}
