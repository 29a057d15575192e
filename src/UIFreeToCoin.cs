/*
 * Decides at start whether the free-coin button is offered, using a six-hour cooldown that runs
 * from a time saved in PlayerPrefs as Day, Month, Year, Hour and Min.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UIFreeToCoin : MonoBehaviour {

    public GameObject freeToCoinButton;
    public GameObject freeToPrizeTime;
    public Sprite[] whiteNumber;
    public Image hour;
    public Image min00;
    public Image min0;

    void Start () {
        DateTime now = System.DateTime.Now;
        // Only a saved time from the same calendar day counts, and any other date leaves the
        // button as it is in the scene.
        if (PlayerPrefs.GetInt("Day") == now.Day && PlayerPrefs.GetInt("Month") == now.Month && PlayerPrefs.GetInt("Year") == now.Year) {
            int hoursPassed = now.Hour - PlayerPrefs.GetInt("Hour");
            int minutesPassed = now.Minute - PlayerPrefs.GetInt("Min");
            // For example, a time saved at 10:20 and now 12:05 gives 2 hours and -15 minutes, so
            // 360 - 120 + 15 = 255 minutes left.
            int minutesLeft = 360 - hoursPassed * 60 - minutesPassed;
            if (minutesLeft > 0)
            {
                
                // While the cooldown runs, one time in two the countdown replaces the button;
                // otherwise the whole object is hidden.
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    freeToCoinButton.SetActive(false);
                    freeToPrizeTime.SetActive(true);
                    // With 255 minutes left, the digits shown are 4, then 1 and 5 (4:15).
                    hour.sprite = whiteNumber[minutesLeft / 60];
                    min00.sprite = whiteNumber[((minutesLeft % 60) / 10)];
                    min0.sprite = whiteNumber[((minutesLeft % 60) % 10)];

                }
                else
                {
                    gameObject.SetActive(false);
                }
            }
        }
    }

   
    void Update () {
		
	}
}
