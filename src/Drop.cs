/*
 * A bag that drifts right each physics step until isReach is set; OnMouseDown sets both flags, and
 * the next Update destroys the bag and spawns random sampah prefabs near it: one for KantongPutih,
 * three for KantongMerah, five for KantongHitam, none for other names.
 */
using UnityEngine;

public class Drop : MonoBehaviour {
    public GameObject[] sampah;
    public Vector2 velocity;
    public bool isReach, isClick;
    public string namaKantongSampah;

	public float movespeed = 0.1f;

    // Update is called once per frame
    void Update()
    {
        if (isReach && isClick)
        {
            // Destroy takes effect at the end of the frame, so the spawning below still runs and
            // reads this transform.
            Destroy(gameObject);

            int randNum = 0;
            float randX = 0; float randY = 0;
            if (namaKantongSampah == "KantongPutih")
            {
                randNum = Random.Range(0, sampah.Length);
                randX = Random.Range(-0.58f, 0f); // kiri-kanan +x
                randY = Random.Range(-0.58f, 0f); // atas-bawah +y

                // The offset is written back to this transform, so in the loops offsets add up: x
                // offsets of -0.2 then -0.3 put the second item 0.5 left of the start, and five
                // items can drift up to 2.9 units.
                Vector3 temp = transform.position;
                temp.x += randX; temp.y += randY;
                transform.position = temp;
                Instantiate(sampah[randNum], transform.position, Quaternion.identity);
            }

            else if (namaKantongSampah == "KantongMerah")
            {
                for (int i = 0; i < 3; i++)
                {
                    randNum = Random.Range(0, sampah.Length);
                    randX = Random.Range(-0.58f, 0f); 
                    randY = Random.Range(-0.58f, 0f); 

                    Vector3 temp = transform.position;
                    temp.x += randX; temp.y += randY;
                    transform.position = temp;
                    Instantiate(sampah[randNum], transform.position, Quaternion.identity);
                }
            }
            else if (namaKantongSampah == "KantongHitam")
            {
                for (int i = 0; i < 5; i++)
                {
                    randNum = Random.Range(0, sampah.Length);
                    randX = Random.Range(-0.58f, 0f);
                    randY = Random.Range(-0.58f, 0f);

                    Vector3 temp = transform.position;
                    temp.x += randX; temp.y += randY;
                    transform.position = temp;
                    Instantiate(sampah[randNum], transform.position, Quaternion.identity);
                }
            }

        }
    }
    void OnMouseDown()
    {
        isClick = true;
        isReach = true;
    }
	
	/// <summary>
	/// Inside FixedUpdate, Time.deltaTime returns the fixed step, so the bag moves movespeed units
	/// per second until isReach becomes true.
	/// </summary>
	void FixedUpdate () {
        if (!isReach)
        {
            velocity = transform.position;
            velocity.x += movespeed * Time.deltaTime;
            transform.position = velocity;

        }
	}
}
