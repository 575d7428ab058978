/*
 * Spawns pairs endlessly from a coroutine: after a random wait of 6 to 18 seconds it places the
 * Orang prefab at this object's x and a random y, then one randomly chosen TempatSampah prefab
 * slightly right of and below it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnerKiriScript : MonoBehaviour
{
    public GameObject[] TempatSampah;
    public GameObject Orang;
    private float nungguPalingBentar = 6;
    private float nungguPalingLama = 18;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(DelaySpawn() );
    }

    private IEnumerator DelaySpawn()
    {
        while(true)
        {
            float randWaktu = Random.Range(nungguPalingBentar, nungguPalingLama);
            yield return new WaitForSeconds(randWaktu);
            float yPos = Random.Range(0.7f, -3.1f);
            // The int overload excludes the max, so the index runs from 0 to Length - 1.
            int randNum = Random.Range(0, TempatSampah.Length);
            GameObject ObjectClone = (GameObject)Instantiate(Orang, new Vector3(transform.position.x, yPos, 0), Quaternion.identity);
            Vector3 tempPos = new Vector3(transform.position.x, yPos, 0);
            tempPos.x += 0.52f;
            // For a y of -1.0 the TempatSampah copy lands at (x + 0.52, -1.48).
            tempPos.y -= 0.48f;
            GameObject TempatSampahClone = (GameObject)Instantiate(TempatSampah[randNum] , tempPos, Quaternion.identity);
        }
    }

}
