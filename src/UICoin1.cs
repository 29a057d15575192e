using UnityEngine;
using UnityEngine.UI;

public class UICoin1 : MonoBehaviour
{
    int coin;
    public GameObject c1, c10, c100, c1000;
    public Image c1Im, c10Im, c100Im, c1000Im;
    public Sprite[] yellowNumber;

    //enable
    void OnEnable()
    {
        // Reloads the saved total each time the object is enabled, so the display stays in step
        // with spends made elsewhere.
        coin = PlayerPrefs.GetInt("Coin");
        CoinSet();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// game space UIcoin change
    /// </summary>
    /// <param name="i"></param>
    public void CoinAdd(int i)
    {
        // The new total is saved on every call, so the stored coins match the display.
        coin += i;
        PlayerPrefs.SetInt("Coin", coin);
        CoinSet();
    }

    /// <summary>
    /// Coindisplay
    /// </summary>
    void CoinSet()
    {
        // Higher digits are hidden below their place value. For example, 347 shows the ones, tens
        // and hundreds digits and hides the thousands digit.
        if (coin < 10)
        {
            c10.SetActive(false);
            c100.SetActive(false);
            c1000.SetActive(false);
        }
        else if (coin < 100)
        {
            c10.SetActive(true);
            c100.SetActive(false);
            c1000.SetActive(false);
        }
        else if (coin < 1000)
        {
            c10.SetActive(true);
            c100.SetActive(true);
            c1000.SetActive(false);
        }
        else
        {
            c10.SetActive(true);
            c100.SetActive(true);
            c1000.SetActive(true);
        }

        // Each place is (coin / 10^n) % 10; 347 gives 7, 4, 3, 0. Totals of 10000 or more show
        // only their last four digits. yellowNumber must hold sprites for 0 through 9.
        c1Im.sprite = yellowNumber[coin % 10];
        c10Im.sprite = yellowNumber[coin / 10 % 10];
        c100Im.sprite = yellowNumber[coin / 100 % 10];
        c1000Im.sprite = yellowNumber[coin / 1000 % 10];
    }
}
