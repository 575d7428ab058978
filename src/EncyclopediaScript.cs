/*
 * Book shop screen: Start restores each button's bought or unbought sprite from PlayerPrefs,
 * ClickBarang opens either the buy prompt for an unbought book or the matching info popup for a
 * bought one, and ClickYesBeli charges the price, records the purchase and updates the button. The
 * name chosen in ClickBarang waits in namaBarang until ClickYesBeli or ClickNoBeli answers the
 * prompt. Coins are read once into a field, shown every frame, and written back to PlayerPrefs
 * only on a successful purchase.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EncyclopediaScript : MonoBehaviour {

    public Text CoinTxt;
    /// <summary>
    /// Info popups are matched by position: PopUp[i] belongs to the book named buku followed by
    /// i+1.
    /// </summary>
    public GameObject[] PopUp;
    public Text NamaBarangTxt;
    /// <summary>
    /// Each button's GameObject name doubles as its PlayerPrefs purchase key, and its index must
    /// line up with both sprite arrays.
    /// </summary>
    public GameObject[] Button;
    /// <summary>
    /// Indexed like Button, so entry n-1 of each sprite array belongs to buku n.
    /// </summary>
    public Sprite[] gambarSudahDibeli;
    public Sprite[] gambarBelumDibeli;
    /// <summary>
    /// Book picked by the last ClickBarang on an unbought book; ClickYesBeli charges for and
    /// records this name.
    /// </summary>
    public string namaBarang;
    public GameObject PopUpBeli;
    public Text PertanyaanBeli;
    /// <summary>
    /// Shown by TampilkanTidakCukupUang when the coins do not cover the price.
    /// </summary>
    public GameObject DialogGagal;

    /// <summary>
    /// Loaded once in Start; only ClickYesBeli changes it, and it saves each change to PlayerPrefs.
    /// </summary>
    private int coin;

    // Use this for initialization
    void Start()
    {
        Camera.main.aspect = 1280f / 750f;
        DialogGagal.SetActive(false);
        PopUpBeli.SetActive(false);
        // All info popups start hidden, so only the shop grid and coin text show at first.
        for (int i = 0; i < PopUp.Length; i++)
        {
            PopUp[i].SetActive(false);
        }
        coin = PlayerPrefs.GetInt("coin", 0);
        for(int x = 0; x < Button.Length; x++)
        {
		
            // The flag is 0 until bought and 1 after; any other stored value leaves the sprite set
            // in the scene.
            int data = PlayerPrefs.GetInt(Button[x].name, 0);
            if (data == 0)
            {
                Button[x].GetComponent<Image>().sprite = gambarBelumDibeli[x];
            }
            else if (data == 1)
            {
                Button[x].GetComponent<Image>().sprite = gambarSudahDibeli[x];
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Rewritten every frame from the cached field, so a purchase shows on the next frame.
        CoinTxt.text = " " + coin;
    }
    public void ClickBarang(string PilihBarang)
    {
        int harga = 0;
        if(PilihBarang == "buku1")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku2")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku3")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku4")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku5")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku6")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku7")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku8")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku9")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku10")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku11")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku12")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku13")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku14")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku15")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku16")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku17")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku18")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku19")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku20")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku21")
        {
            harga = 100;
        }
        else if (PilihBarang == "buku22")
        {
            harga = 100;
        }
        // A flag of 0, which includes a book never stored, opens the buy prompt and remembers the
        // choice; otherwise the book's info popup opens.
        int beli = PlayerPrefs.GetInt(PilihBarang, 0);
        if(beli == 0)
        {
            namaBarang = PilihBarang;
            PopUpBeli.SetActive(true);
        }
        else
        {
            print(PilihBarang);
            for (int i = 0; i < PopUp.Length; i++)
            {
                // For example buku3 opens PopUp[2]; a name with no matching index opens nothing.
                if (PilihBarang == "buku" + (i+1))
                {
                    PopUp[i].SetActive(true);
                }
            }
        }
		
    }
    public void ClickBackPopUp()
    {
        // Hides every info popup rather than tracking which one is open.
        for (int i = 0; i < PopUp.Length; i++)
        {
            PopUp[i].SetActive(false);

        }
    }
    public void ClickYesBeli()
    {
        // Each of buku1 to buku22 costs 100; any other name leaves the price at 0, so it is always
        // affordable.
        int harga = 0;
        if (namaBarang == "buku1")
        {
            harga = 100;
        }
        else if (namaBarang == "buku2")
        {
            harga = 100;
        }
        else if (namaBarang == "buku3")
        {
            harga = 100;
        }
        else if (namaBarang == "buku4")
        {
            harga = 100;
        }
        else if (namaBarang == "buku5")
        {
            harga = 100;
        }
        else if (namaBarang == "buku6")
        {
            harga = 100;
        }
        else if (namaBarang == "buku7")
        {
            harga = 100;
        }
        else if (namaBarang == "buku8")
        {
            harga = 100;
        }
        else if (namaBarang == "buku9")
        {
            harga = 100;
        }
        else if (namaBarang == "buku10")
        {
            harga = 100;
        }
        else if (namaBarang == "buku11")
        {
            harga = 100;
        }
        else if (namaBarang == "buku12")
        {
            harga = 100;
        }
        else if (namaBarang == "buku13")
        {
            harga = 100;
        }
        else if (namaBarang == "buku14")
        {
            harga = 100;
        }
        else if (namaBarang == "buku15")
        {
            harga = 100;
        }
        else if (namaBarang == "buku16")
        {
            harga = 100;
        }
        else if (namaBarang == "buku17")
        {
            harga = 100;
        }
        else if (namaBarang == "buku18")
        {
            harga = 100;
        }
        else if (namaBarang == "buku19")
        {
            harga = 100;
        }
        else if (namaBarang == "buku20")
        {
            harga = 100;
        }
        else if (namaBarang == "buku21")
        {
            harga = 100;
        }
        else if (namaBarang == "buku22")
        {
            harga = 100;
        }
        // With 250 coins, buying buku4 leaves 150, saves coin as 150 and sets key buku4 to 1; with
        // 80 coins the failure dialog shows and nothing is saved.
        if (coin >= harga)
        {
            coin -= harga;
            PlayerPrefs.SetInt("coin", coin);
            // From now on ClickBarang on this book opens its info popup instead of the buy prompt.
            PlayerPrefs.SetInt(namaBarang, 1);
            // GameObject.Find only finds active objects, so the button must be active and named
            // exactly as the key; buku n takes sprite gambarSudahDibeli[n-1].
            if (namaBarang == "buku1")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[0];
            }
            else if (namaBarang == "buku2")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[1];
            }
            else if (namaBarang == "buku3")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[2];
            }
            else if (namaBarang == "buku4")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[3];
            }
            else if (namaBarang == "buku5")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[4];
            }
            else if (namaBarang == "buku6")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[5];
            }
            else if (namaBarang == "buku7")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[6];
            }
            else if (namaBarang == "buku8")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[7];
            }
            else if (namaBarang == "buku9")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[8];
            }
            else if (namaBarang == "buku10")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[9];
            }
            else if (namaBarang == "buku11")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[10];
            }
            else if (namaBarang == "buku12")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[11];
            }
            else if (namaBarang == "buku13")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[12];
            }
            else if (namaBarang == "buku14")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[13];
            }
            else if (namaBarang == "buku15")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[14];
            }
            else if (namaBarang == "buku16")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[15];
            }
            else if (namaBarang == "buku17")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[16];
            }
            else if (namaBarang == "buku18")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[17];
            }
            else if (namaBarang == "buku19")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[18];
            }
            else if (namaBarang == "buku20")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[19];
            }
            else if (namaBarang == "buku21")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[20];
            }
            else if (namaBarang == "buku22")
            {
                GameObject.Find(namaBarang).GetComponent<UnityEngine.UI.Image>().sprite = gambarSudahDibeli[21];
            }
            // The prompt closes only on success; after a failure it stays open behind the dialog.
            PopUpBeli.SetActive(false);

        }
        else
        {

            StartCoroutine(TampilkanTidakCukupUang());
        }
    }
    /// <summary>
    /// Shows the failure dialog, then hides it after 50 seconds of scaled game time.
    /// </summary>
    IEnumerator TampilkanTidakCukupUang()
    {
        DialogGagal.SetActive(true);
        yield return new WaitForSeconds(50);
        DialogGagal.SetActive(false);
    }
    public void ClickNoBeli()
    {
        // Cancels without charging; namaBarang keeps the old choice until the next ClickBarang on
        // an unbought book.
        PopUpBeli.SetActive(false);
    }

}
