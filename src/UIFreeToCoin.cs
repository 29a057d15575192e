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
        DateTime dt1 = System.DateTime.Now;
        if (PlayerPrefs.GetInt("Day") == dt1.Day && PlayerPrefs.GetInt("Month") == dt1.Month && PlayerPrefs.GetInt("Year") == dt1.Year) {
            int moerban = dt1.Hour - PlayerPrefs.GetInt("Hour");
            int moerban1 = dt1.Minute - PlayerPrefs.GetInt("Min");
            int moerban2 = 360 - moerban * 60 - moerban1;
            if (moerban2 > 0)
            {
                
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    freeToCoinButton.SetActive(false);
                    freeToPrizeTime.SetActive(true);
                    hour.sprite = whiteNumber[moerban2 / 60];
                    min00.sprite = whiteNumber[((moerban2 % 60) / 10)];
                    min0.sprite = whiteNumber[((moerban2 % 60) % 10)];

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
