/*
 * Narrows the camera's field of view by zoom_speed every frame and, once more than waktu seconds
 * have passed, loads the scene at build index level.
 */
using UnityEngine;

public class Splashscreen : MonoBehaviour {
   private Camera cams;
	private float timer;
	public int level = 1;
	public float waktu = 3;
	public float waktudelay = 2;
	public float zoom_speed = 0.3f; 
     
    void Start() {
		cams = GetComponent<Camera> (); 
		timer = 0;
    }
 
	 void Update(){
		timer = timer + Time.deltaTime;

		cams.fieldOfView -= zoom_speed;
		if (timer > 	waktudelay && timer < waktu) {
			
		}else if (timer > waktu){
			Application.LoadLevel(level);
		}
			
      }
}
