/*
 * Gives a one-time 100 coin reward for sharing. Start hides the button once the stored
 * "FirstShare" flag is 1, and FirstShare grants the coins, plays a white flash and fades it out
 * with DOTween.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// share button rewards100 coin for the first time
/// </summary>
public class ShareFirst : MonoBehaviour {

    public UICoin1 uICoin;

    public GameObject white;
    public Image whiteIm;

    void Start () {
        if (PlayerPrefs.GetInt("FirstShare") == 1)
        {
            gameObject.SetActive(false);
        }
    }
	
	void Update () {
	
	}

    public void FirstShare()
    {
        if (PlayerPrefs.GetInt("FirstShare") == 0)
        {
            // Setting the flag before the reward means a repeated call finds 1 and grants nothing.
            PlayerPrefs.SetInt("FirstShare", 1);
            UISound.GetUICoin();
            uICoin.CoinAdd(100);

            white.SetActive(true);
            // Fades alpha to 0 over one second. On completion the overlay is hidden and its color
            // is reset to opaque white for the next use.
            whiteIm.DOColor(new Color(1, 1, 1, 0), 1f)
           .onComplete = delegate
               {
                   white.SetActive(false);
                   whiteIm.color = Color.white;
               };
        }

    }
}
