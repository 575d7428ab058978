/*
 * Endlessly spawns, after each wait, one random Orang prefab at this object's x and a random y
 * from -1.02 to 0.1, plus a TempatSampah copy offset 0.5 left and 1.38 down.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class responkanan : MonoBehaviour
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
            // Both bounds are ints, so the int overload gives a whole number of seconds from 1 to
            // 14.
            float randWaktu = Random.Range(1,15);
            yield return new WaitForSeconds(randWaktu);
            float yPos = Random.Range(-1.02f,0.1f);
            int randNum = Random.Range(0, Orang.Length);
            GameObject ObjectClone = (GameObject)Instantiate(Orang[randNum], new Vector3(transform.position.x, yPos, 0), Quaternion.identity);
            Vector3 tempPos = new Vector3(transform.position.x, yPos, 0);
            tempPos.x -= 0.5f;
            tempPos.y -= 1.38f;
            GameObject TempatSampahClone = (GameObject)Instantiate(TempatSampah, tempPos, Quaternion.identity);
        }
    }
}
