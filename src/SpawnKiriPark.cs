/*
 * Repeats forever: after a random wait it spawns an Orang prefab at this spawner's x and a random
 * height in the 0.7 to -3.1 band, plus a TempatSampah prefab 0.62 right and 0.78 below it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnKiriPark : MonoBehaviour {

    public GameObject Orang;
    public GameObject[] TempatSampah;
    
    float nungguPalingBentar = 6;
    float nungguPalingLama = 17;

    // Use this for initialization
    void Start()
    {
        //posisi y bawah: 0.7-(-3.1)
        StartCoroutine(DelaySpawn());

    }
    IEnumerator DelaySpawn()
    {
        while (true)
        {
            // The float overload is used here, so the wait can be any value from 6 to 17 seconds,
            // not just whole seconds.
            float randWaktu = Random.Range(nungguPalingBentar, nungguPalingLama);
            yield return new WaitForSeconds(randWaktu);

            float yPos = Random.Range(0.7f, -3.1f);
            // Any TempatSampah entry, index 0 included, can be chosen.
            int randNum = Random.Range(0, TempatSampah.Length);

            Instantiate(Orang, new Vector3(transform.position.x,
                yPos, 0), Quaternion.identity);

            Vector3 tempPos = new Vector3(transform.position.x,
                yPos, 0);

            tempPos.x += 0.62f; tempPos.y -= 0.78f;
            Instantiate(TempatSampah[randNum], tempPos,
                Quaternion.identity);
        }
    }
}
