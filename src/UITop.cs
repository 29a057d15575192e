/*
 * Shows the saved best score ("Top") with digit sprites each time the object is enabled. Like
 * UIScore, it picks a one- to four-digit group by size and sets each digit image through Switch09.
 * It reads the value once per OnEnable instead of counting.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITop : MonoBehaviour {

    public GameObject s0;
    public Image s0Im;
    public GameObject s00;
    public Image s10Im;
    public Image s01Im;
    public GameObject s000;
    public Image s100Im;
    public Image s010Im;
    public Image s001Im;
    public GameObject s0000;
    public Image s1000Im;
    public Image s0100Im;
    public Image s0010Im;
    public Image s0001Im;
    public Sprite w0;
    public Sprite w1;
    public Sprite w2;
    public Sprite w3;
    public Sprite w4;
    public Sprite w5;
    public Sprite w6;
    public Sprite w7;
    public Sprite w8;
    public Sprite w9;

    private int topScore;

    void Start()
    {
       
    }

    private void OnEnable()
    {
        // GetInt returns 0 when no best score is saved, which shows a single 0 digit.
        topScore = PlayerPrefs.GetInt("Top");
        // The larger branches hide every smaller group themselves, because the value is read whole
        // rather than grown step by step as in UIScore.
        if (topScore < 10)
        {
            Switch09(topScore, s0Im);
        }
        else if (topScore < 100)
        {
            s0.SetActive(false);
            s00.SetActive(true);
            Switch09(topScore % 10, s01Im);
            Switch09(topScore / 10, s10Im);
        }
        else if (topScore < 1000)
        {
            s0.SetActive(false);
            s00.SetActive(false);
            s000.SetActive(true);
            // For example, 506 gives 6 ones, (506 / 10) % 10 = 0 tens and 506 / 100 = 5 hundreds.
            Switch09(topScore % 10, s001Im);
            Switch09((topScore / 10) % 10, s010Im);
            Switch09(topScore / 100, s100Im);
        }
        else if (topScore < 10000)
        {
            // A best score of 10000 or more matches no branch and leaves the groups as they were.
            s0.SetActive(false);
            s00.SetActive(false);
            s000.SetActive(false);
            s0000.SetActive(true);
            Switch09(topScore % 10, s0001Im);
            Switch09((topScore / 10) % 10, s0010Im);
            Switch09((topScore / 100) % 10, s0100Im);
            Switch09(topScore / 1000, s1000Im);
        }
    }

    void Update()
    {
    }

    /// <summary>
    /// Digits outside 0 to 9 match no case and leave the sprite unchanged.
    /// </summary>
    void Switch09(int i, Image image)
    {
        switch (i)
        {
            case 0:
                image.sprite = w0;
                break;
            case 1:
                image.sprite = w1;
                break;
            case 2:
                image.sprite = w2;
                break;
            case 3:
                image.sprite = w3;
                break;
            case 4:
                image.sprite = w4;
                break;
            case 5:
                image.sprite = w5;
                break;
            case 6:
                image.sprite = w6;
                break;
            case 7:
                image.sprite = w7;
                break;
            case 8:
                image.sprite = w8;
                break;
            case 9:
                image.sprite = w9;
                break;
        }

    }
}
