/*
 * Spawns an Orang prefab at this object's x and a random height at random intervals of 5 to 17
 * seconds, without end, each time paired with a randomly chosen TempatSampah prefab placed just
 * right of and below it.
 */
using UnityEngine;
using System.Collections;

public class SpawnKiri2 : MonoBehaviour {

	public GameObject Orang;
	public GameObject[] TempatSampah;

	float nungguPalingBentar = 5;
	float nungguPalingLama = 17;


	// Use this for initialization
	void Start () {

		StartCoroutine(DelaySpawn());
	
	}


	IEnumerator DelaySpawn(){

		while (true) {

			float randWaktu = Random.Range (nungguPalingBentar, nungguPalingLama);
			// Uses scaled time, so spawning stops while timeScale is 0.
			yield return new WaitForSeconds (randWaktu);
			float yPos = Random.Range (-2.7f, -2.2f);
			int randNum = Random.Range (0, TempatSampah.Length);
			Instantiate (Orang, new Vector3 (transform.position.x, yPos, 0), Quaternion.identity);
			Vector3 tempPos = new Vector3 (transform.position.x, yPos, 0);
			// Offset example: a yPos of -2.5 puts the second prefab at (x + 0.35, -2.95).
			tempPos.x += 0.35f;
			tempPos.y -= 0.45f;
			Instantiate (TempatSampah [randNum], tempPos, Quaternion.identity);

		}



	}

	// Update is called once per frame
	void Update () {
	
	}
}
