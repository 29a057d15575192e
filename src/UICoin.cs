/*
 * Shows the stored coin balance as up to four digit images. Start and CoinAdd both recompute every
 * digit from the balance. CoinSet hides leading digit slots that would read zero, and Switch09
 * maps each digit from 0 to 9 to its sprite. CoinAdd also saves the new total.
 */
using UnityEngine;
using UnityEngine.UI;

public class UICoin : MonoBehaviour
{

    public GameObject c1, c10, c100, c1000;
    public Image c1Im, c10Im, c100Im, c1000Im;

    public UnityEngine.Sprite y0, y1, y2, y3, y4, y5, y6, y7, y8, y9;

    /// <summary>
    /// Cached balance; CoinAdd adds to this copy, not to a fresh read of the stored key.
    /// </summary>
    int coin;


    void Start()
    {
        // FirstTime also writes 150 on first launch, so the balance reads 150 whichever Start runs
        // first.
        if (PlayerPrefs.GetInt("FirstTime") == 0)
        {
            PlayerPrefs.SetInt("Coin", 150);
        }

        coin = PlayerPrefs.GetInt("Coin");
        CoinSet();
        // Example: 1234 gives 4, 3, 2 and 1 for the ones, tens, hundreds and thousands slots.
        Switch09(coin % 10, c1Im);
        Switch09((coin / 10) % 10, c10Im);
        Switch09((coin / 100) % 10, c100Im);
        Switch09(coin / 1000, c1000Im);

    }


    void Update()
    {
        
    }


    public void CoinAdd(int i)
    {
        coin += i;
        PlayerPrefs.SetInt("Coin", coin);
        CoinSet();
        Switch09(coin % 10, c1Im);
        Switch09((coin / 10) % 10, c10Im);
        Switch09((coin / 100) % 10, c100Im);
        Switch09(coin / 1000, c1000Im);
    }


    /// <summary>
    /// Example: 57 shows only the ones and tens slots, while 1000 and above shows all four.
    /// </summary>
    void CoinSet()
    {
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
    }


    void Switch09(int i, Image image)
    {
        switch (i)
        {
            case 0:
                image.sprite = y0;
                break;
            case 1:
                image.sprite = y1;
                break;
            case 2:
                image.sprite = y2;
                break;
            case 3:
                image.sprite = y3;
                break;
            case 4:
                image.sprite = y4;
                break;
            case 5:
                image.sprite = y5;
                break;
            case 6:
                image.sprite = y6;
                break;
            case 7:
                image.sprite = y7;
                break;
            case 8:
                image.sprite = y8;
                break;
            case 9:
                image.sprite = y9;
                break;
        }
    }
}
