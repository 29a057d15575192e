/*
 * Each time the object is enabled, shows one of the two continue panels depending on the stored
 * "ad" value. A missing key reads as 0, which picks the ad panel.
 */
using UnityEngine;

public class CanvasContinue : MonoBehaviour {
    public GameObject adContinue,noADContinue;

    void OnEnable()
    {
        if (PlayerPrefs.GetInt("ad") == 0)
        {
            adContinue.SetActive(true);
            noADContinue.SetActive(false);
        }
        else
        {
            adContinue.SetActive(false);
            noADContinue.SetActive(true);
        }
    }
}
