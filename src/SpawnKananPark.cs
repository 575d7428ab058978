/*
 * Repeats forever: after a random wait it spawns an Orang prefab at this spawner's x and a random
 * height in the 0.7 to -3.1 band, plus a TempatSampah prefab 0.6 left and 0.8 below it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnKananPark : MonoBehaviour {

	public GameObject[] TempatSampah;

    public GameObject Orang;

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
            // Integer Random.Range excludes the maximum, so the wait is a whole 7 to 17 seconds.
            float randWaktu = Random.Range(7, 18);
            yield return new WaitForSeconds(randWaktu);

            float yPos = Random.Range(0.7f, -3.1f);
            int randNum = Random.Range(1, TempatSampah.Length);

            // Person and bin share yPos, so the bin always keeps the same offset from the person.
            Instantiate(Orang, new Vector3(transform.position.x,
                yPos, 0), Quaternion.identity);

            Vector3 tempPos = new Vector3(transform.position.x,
                yPos, 0);

            tempPos.x -= 0.6f; tempPos.y -= 0.8f;
            Instantiate(TempatSampah[randNum], tempPos,
                Quaternion.identity);
        }
    }
}
