/*
 * Shows Unity Ads videos and turns a fully watched rewarded video into a reward. The in-game and
 * shop entry points each show the "rewardedVideo" placement, and their callbacks both reach
 * Get50Coin. Get50Coin adds 50 to the saved "Coin" total, updates the coin UI, fades out a white
 * flash and plays a coin sound. ShowAd1 uses the same placement but calls ContinueFree on the
 * continue screen instead. Start initializes the ads service once with gameId.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using DG.Tweening;

public class Ads : MonoBehaviour {

	public GameObject coinToCharacter;
	public UICoin1 uiCoin;
	public GameObject white;
	public Image whiteIm;
	public GameObject whiteShop;
	public Image whiteImShop;
	public GameObject adsToCoinButton;
	public GameObject adsToCoinGetCoin;
	public ContinueWithCoin continueWithCoin;

	string gameId = "YOUR_GAME_ID";
	int addCoin=0;
	void Start () {
		Advertisement.Initialize (gameId, false);
	}

	void Update () {
		
	}

	public void ShowAd()
	{
		ShowRewardedVideo ();
	}
	private void ShowRewardedVideo ()
	{
		var options = new ShowOptions ();
		options.resultCallback = HandleShowResult;
		Advertisement.Show("rewardedVideo", options);
	}
	void HandleShowResult (ShowResult result)
	{
		// Only a Finished result pays out; skipped or failed views give nothing.
		if (result==ShowResult.Finished) {
			Get50Coin (false);
		}
	}


	public void ShowAdShop()
	{
		ShowRewardedVideoShop ();
	}
	private void ShowRewardedVideoShop ()
	{
		var options = new ShowOptions ();
		options.resultCallback = HandleShowResultShop;
		Advertisement.Show("rewardedVideo", options);
	}
	void HandleShowResultShop (ShowResult result)
	{
		if (result==ShowResult.Finished) {
			Get50Coin (true);
		}
	}

	public void Get50Coin(bool isShop)
	{
		if (isShop) {
			addCoin = 50;
			int coinNumber = PlayerPrefs.GetInt ("Coin") + addCoin;
			PlayerPrefs.SetInt ("Coin", coinNumber);
			print (coinNumber);
			uiCoin.CoinAdd (addCoin);
			whiteShop.SetActive (true);
			// Fades the overlay to zero alpha over one second, then hides it and resets its colour
			// to opaque white so the next flash starts visible again.
			whiteImShop.DOColor (new Color (1,1,1,0), 1).onComplete = delegate 
			{
				whiteShop.SetActive (false);
				whiteImShop.color=Color.white;
			};
			UISound.GetUICoin ();
		} else {
			addCoin = 50;
			int coinNumber = PlayerPrefs.GetInt ("Coin") + addCoin;
			PlayerPrefs.SetInt ("Coin", coinNumber);
			// The character prompt appears only once the new total reaches 100; for example, 60
			// saved plus 50 gives 110 and shows it.
			if (coinNumber>99) {
				coinToCharacter.SetActive (true);
			}
			print (coinNumber);
			uiCoin.CoinAdd (addCoin);
			white.SetActive (true);
			whiteIm.DOColor (new Color (1,1,1,0), 1).onComplete = delegate 
				{
					white.SetActive (false);
					whiteIm.color=Color.white;
				};
			// Replaces the ad offer button with its collected state.
			adsToCoinButton.SetActive (false);
			adsToCoinGetCoin.SetActive (true);
			UISound.GetUICoin ();
		}
	}


	public void ShowAd1 ()
	{
		ShowRewardedVideo1 ();
	}

	private void ShowRewardedVideo1 ()
	{
		var options = new ShowOptions ();
		options.resultCallback = HandleShowResult1;
		Advertisement.Show ("rewardedVideo", options);
	}

	void HandleShowResult1 (ShowResult result1)
	{

		if (result1==ShowResult.Finished) {
			continueWithCoin.ContinueFree ();
		}
	}

	public void ShowNoRewardAD()
	{
		Advertisement.Show ();
	}


}
