/*
 * Activates one of four gun objects at scene start, chosen by the GunStyle value the market
 * stores. A missing key reads as 0 and selects gun1, and values outside 0–3 activate none.
 */
using UnityEngine;

public class GamePlayManager : MonoBehaviour {

    public GameObject gun1;
    public GameObject gun2;
    public GameObject gun3;
    public GameObject gun4;

    // Use this for initialization
    void Start () {

        if (PlayerPrefs.GetInt("GunStyle") == 0)
        {
            gun1.SetActive(true);
        }

        else if (PlayerPrefs.GetInt("GunStyle") == 1)
        {
            gun2.SetActive(true);
        }

        else if (PlayerPrefs.GetInt("GunStyle") == 2)
        {
            gun3.SetActive(true);
        }

        else if (PlayerPrefs.GetInt("GunStyle") == 3)
        {
            gun4.SetActive(true);
        }
    }
}
