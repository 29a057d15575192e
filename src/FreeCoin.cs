/*
 * Handles the free-coin reward. It adds 70 coins to the stored balance, shows a white flash that
 * fades out, swaps the claim button for its claimed state, and records the claim time under
 * separate keys.
 */
using UnityEngine;
using DG.Tweening;

public class FreeCoin : MonoBehaviour
{

	public GameObject coinToCharacter;
	public UICoin1 uiCoin;

	public GameObject white;
	public UnityEngine.UI.Image whiteIm;

	public GameObject freeToCoinButton;
	public GameObject freeToCoinGetCoin;

	int addCoin;

    void Start()
    {
        
    }

    
    void Update()
    {
        
    }


	public void FreeGetCoin()
	{
		addCoin = 70;
		int coinX = PlayerPrefs.GetInt("Coin") + addCoin;
		PlayerPrefs.SetInt("Coin", coinX);
		// Example: a balance of 40 becomes 110, which passes 99 and enables coinToCharacter.
		if (coinX > 99)
		{
			coinToCharacter.SetActive(true);
		}
		print(coinX);
		uiCoin.CoinAdd(addCoin);
		white.SetActive(true);
		// Restoring full white after hiding lets the next flash start opaque.
		whiteIm.DOColor(new Color(1, 1, 1, 0), 0.7f).onComplete = delegate () {
			white.SetActive(false);
			whiteIm.color = Color.white;
		};
		freeToCoinButton.SetActive(false);
		freeToCoinGetCoin.SetActive(true);
		System.DateTime Now = System.DateTime.Now;
		PlayerPrefs.SetInt("Day", Now.Day);
		PlayerPrefs.SetInt("Hour", Now.Hour);
		PlayerPrefs.SetInt("Min", Now.Minute);
		PlayerPrefs.SetInt("Month", Now.Month);
		PlayerPrefs.SetInt("Year", Now.Year);
		UISound.GetUICoin();
	}


}
