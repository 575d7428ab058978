/*
 * Endlessly spawns, after each wait, one random Orang prefab at this object's x and a random y
 * from -1.02 to 0.1, plus a TempatSampah copy offset 0.6 left and 1.12 down.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class responkananmarket : MonoBehaviour
{
    public GameObject TempatSampah;
    public GameObject[] Orang;


    // Use this for initialization
    void Start()
    {
        StartCoroutine(DelaySpawn());
    }

    private IEnumerator DelaySpawn()
    {
        while (true)
        {
            // Int bounds select the int overload, so the wait is a whole number of seconds from 1
            // to 24.
            float randWaktu = Random.Range(1, 25);
            yield return new WaitForSeconds(randWaktu);
            float yPos = Random.Range(-1.02f, 0.1f);
            int randNum = Random.Range(0, Orang.Length);
            GameObject ObjectClone = (GameObject)Instantiate(Orang[randNum], new Vector3(transform.position.x, yPos, 0), Quaternion.identity);
            Vector3 tempPos = new Vector3(transform.position.x, yPos, 0);
            tempPos.x -= 0.6f;
            // A y of -0.5 puts the TempatSampah copy at -1.62, 0.6 left of this object.
            tempPos.y -= 1.12f;
            GameObject TempatSampahClone = (GameObject)Instantiate(TempatSampah, tempPos, Quaternion.identity);
        }
    }
}
