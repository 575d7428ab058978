/*
 * Shifts orang right by movespeed per second each physics step; the Vector2 round trip sets its z
 * to 0.
 */
using UnityEngine;

public class Walk : MonoBehaviour {
	public GameObject orang;
	public Vector2 velocity;
	public float movespeed = 0.1f;

	void FixedUpdate (){
		velocity = orang.transform.position;
		velocity.x += movespeed * Time.deltaTime;
		orang.transform.position = velocity;
	}
	
}
