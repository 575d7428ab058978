/*
 * Scores colliders entering this object's 2D trigger by tag: "non-rec" plays suaraBenar and adds
 * 10 to the shared manager score, each of six other listed tags plays suaraSalah and subtracts 5,
 * and matched objects are destroyed.
 */
using UnityEngine;

public class nonrec : MonoBehaviour {

    public GameManager manager;
    public AudioClip suaraBenar;
    public AudioClip suaraSalah;

    void OnTriggerEnter2D(Collider2D sampah)
    {
        print(sampah.name);

        // Fires before any tag check, so unmatched objects still trigger the animation but are
        // neither scored nor destroyed.
        GetComponent<Animator>().SetTrigger("kebuka");
        // "non-rec" and "nonOrganik" are separate tags here, and each must match the object's tag
        // exactly.
        if (sampah.tag == "non-rec")
        {
            GetComponent<AudioSource>().PlayOneShot(suaraBenar);
            manager.score += 10;
            Destroy(sampah.gameObject);
        }
        else if (sampah.tag == "nonOrganik")
        {
            GetComponent<AudioSource>().PlayOneShot(suaraSalah);
            manager.score -= 5;
            Destroy(sampah.gameObject);
        }
        else if (sampah.tag == "logam")
        {
            GetComponent<AudioSource>().PlayOneShot(suaraSalah);
            manager.score -= 5;
            Destroy(sampah.gameObject);
        }

        else if (sampah.tag == "plastik")
        {
            GetComponent<AudioSource>().PlayOneShot(suaraSalah);
            manager.score -= 5;
            Destroy(sampah.gameObject);
        }
        else if (sampah.tag == "paper")
        {
            GetComponent<AudioSource>().PlayOneShot(suaraSalah);
            manager.score -= 5;
            Destroy(sampah.gameObject);
        }
        else if (sampah.tag == "organik")
        {
            GetComponent<AudioSource>().PlayOneShot(suaraSalah);
            manager.score -= 5;
            Destroy(sampah.gameObject);
        }
        else if (sampah.tag == "kaca")
        {
            GetComponent<AudioSource>().PlayOneShot(suaraSalah);
            manager.score -= 5;
            Destroy(sampah.gameObject);
        }
    }
}
