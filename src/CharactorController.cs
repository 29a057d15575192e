/*
 * Drives the character selection screen, which shows one GameObject of the character array at a
 * time, indexed by charactorNumber and started from the saved "CharactorNumber" pref. Add1,
 * Minus1, AddEnd and MinusEnd move the index and swap the paired arrow objects (add/add1,
 * minus/minus1) so the step arrows hide at either end. Each move then refreshes the buy/go buttons
 * and the blue or yellow lights. A character is owned if PlayerPrefs holds 1 under its index as a
 * string, or under "all". Coins buy a single index, and StoreKit buys the "hunt.all" or "hunt.ad"
 * products.
 */
using UnityEngine;
using SA.IOSNative.StoreKit;
using SA.Common.Pattern;
using  SA.Common.Models;

public class CharactorController : MonoBehaviour {

	public UICoin1 uICoin1;
	public GameObject[] character;
	public GameObject add;
	public GameObject minus;
	public GameObject add1;
	public GameObject minus1;
	public GameObject buy1;
	public GameObject go;

	public GameObject ButtonAllUnlock;
	public GameObject ButtonAllUnlocked;
	public GameObject ButtonAdUnlock;
	public GameObject ButtonAdUnlocked;
	public GameObject blueLight;
	public GameObject blueLight1;
	public GameObject yellowLight;
	public GameObject yellowLight1;

	private int charactorNumber;
	private GameObject[] charactor;
	/// <summary>
	/// True when the last store request was for "hunt.all"; OnTransactionComplete reads it to
	/// choose which flag and buttons to set.
	/// </summary>
	bool BuyAllTadF;

	void Start () {
		
		charactorNumber = PlayerPrefs.GetInt ("CharactorNumber");
		charactor = character;
		// GetInt returns 0 when nothing is saved, so the first character shows. The saved index
		// must lie within the array, or the SetActive call below throws.
		if (charactorNumber == charactor.Length - 1) {
			add.SetActive (false);
			add1.SetActive (true);
		}
		if (charactorNumber == 0) {
			minus.SetActive (false);
			minus1.SetActive (true);
		}
		charactor [charactorNumber].SetActive(true);

		SetSingleBuyButton ();

		// Indices 34 and above get the yellow lights, and 0 to 33 the blue ones; for example, 33
		// is blue and 34 is yellow.
		if (charactorNumber > 33) {
			blueLight.SetActive (false);
			blueLight1.SetActive (false);
			yellowLight.SetActive (true);
			yellowLight1.SetActive (true);
		} else {
			blueLight.SetActive (true);
			blueLight1.SetActive (true);
			yellowLight.SetActive (false);
			yellowLight1.SetActive (false);
		}

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// There is no bounds check, so this must not run on the last index; the add button is hidden
	/// there for that reason.
	/// </summary>
	public void Add1 ()
	{
		charactor[charactorNumber].SetActive(false);
		charactorNumber ++;
		charactor[charactorNumber].SetActive(true);
		if (charactorNumber == charactor.Length - 1) {
			add.SetActive (false);
			add1.SetActive (true);
		}
		// minus1 is hidden only on the step from 0 to 1, and minus is shown again below on every
		// step.
		if (charactorNumber == 1) {
			minus1.SetActive (false);
		}
		if (charactorNumber > 33) {
			blueLight.SetActive (false);
			blueLight1.SetActive (false);
			yellowLight.SetActive (true);
			yellowLight1.SetActive (true);
		} else {
			blueLight.SetActive (true);
			blueLight1.SetActive (true);
			yellowLight.SetActive (false);
			yellowLight1.SetActive (false);
		}
		minus.SetActive (true);

		SetSingleBuyButton ();

	}
	public void Minus1 ()
	{
		charactor[charactorNumber].SetActive(false);
		charactorNumber --;
		charactor[charactorNumber].SetActive(true);
		if (charactorNumber == 0) {
			minus.SetActive (false);
			minus1.SetActive (true);
		}
		// Stepping back from the last index to Length - 2 hides add1, mirroring the minus1
		// handling in Add1.
		if (charactorNumber == charactor.Length - 2) {
			add1.SetActive (false);
		}
		add.SetActive (true);
		SetSingleBuyButton ();
		if (charactorNumber > 33) {
			blueLight.SetActive (false);
			blueLight1.SetActive (false);
			yellowLight.SetActive (true);
			yellowLight1.SetActive (true);
		} else {
			blueLight.SetActive (true);
			blueLight1.SetActive (true);
			yellowLight.SetActive (false);
			yellowLight1.SetActive (false);
		}
	}
	/// <summary>
	/// Wraps to the first character; the lights are set to blue directly because index 0 is at most
	/// 33.
	/// </summary>
	public void AddEnd ()
	{
		charactor[charactorNumber].SetActive(false);
		charactorNumber = 0;
		charactor[charactorNumber].SetActive(true);
		add.SetActive (true);
		add1.SetActive (false);
		minus.SetActive (false);
		minus1.SetActive (true);
		SetSingleBuyButton ();
		blueLight.SetActive (true);
		blueLight1.SetActive (true);
		yellowLight.SetActive (false);
		yellowLight1.SetActive (false);
	}
	/// <summary>
	/// Jumps to the last character and sets the yellow lights directly, so it assumes the last
	/// index is above 33.
	/// </summary>
	public void MinusEnd ()
	{
		charactor[charactorNumber].SetActive(false);
		charactorNumber = charactor.Length - 1;
		charactor[charactorNumber].SetActive(true);
		add.SetActive (false);
		add1.SetActive (true);
		minus.SetActive (true);
		minus1.SetActive (false);
		SetSingleBuyButton ();
		blueLight.SetActive (false);
		blueLight1.SetActive (false);
		yellowLight.SetActive (true);
		yellowLight1.SetActive (true);
	}

	/// <summary>
	/// Saves the current selection and resets "CharactorABC" to 0 each time.
	/// </summary>
	public void SaveCharactorNumber()
	{
		PlayerPrefs.SetInt ("CharactorNumber", charactorNumber);
		PlayerPrefs.SetInt ("CharactorABC", 0);
	}

	/// <summary>
	/// Coins are spent through UICoin1 only when the saved "Coin" balance covers the price, and the
	/// current index is then marked owned. If coins fall short, nothing changes.
	/// </summary>
	public void BuyThis(int price)
	{
		int coinNumber = PlayerPrefs.GetInt ("Coin");
		if (coinNumber >= price) {
			uICoin1.CoinAdd(-price);
			PlayerPrefs.SetInt (charactorNumber.ToString (), 1);
			go.SetActive (true);
			buy1.SetActive (false);
		}
	}

	/// <summary>
	/// 0 requests "hunt.all" and 1 requests "hunt.ad"; any other n requests nothing but still
	/// subscribes the handler.
	/// </summary>
	public void BuyWithIdAll0Ad1(int n)
	{
		switch (n) {
		case 0:
			Singleton<PaymentManager>.Instance.BuyProduct ("hunt.all");
			BuyAllTadF = true;
			break;
		case 1:
			Singleton<PaymentManager>.Instance.BuyProduct ("hunt.ad");
			BuyAllTadF = false;
			break;
		}
		PaymentManager.OnTransactionComplete += OnTransactionComplete;
	}

	void OnTransactionComplete(PurchaseResult result) {
		
		// A Deferred result returns before unsubscribing, so the handler stays subscribed and
		// still receives the final result.
		if (result.State == PurchaseState.Deferred) {
			return;
		}

		// Unsubscribing before handling means each request is processed once; a Failed result only
		// unsubscribes.
		PaymentManager.OnTransactionComplete -= OnTransactionComplete;

		if(result.State == PurchaseState.Purchased || result.State == PurchaseState.Restored) {
			if (BuyAllTadF) {
				ButtonAllUnlock.SetActive (false);
				ButtonAllUnlocked.SetActive (true);
				PlayerPrefs.SetInt ("all", 1);
			} else {
				ButtonAdUnlock.SetActive (false);
				ButtonAdUnlocked.SetActive (true);
				PlayerPrefs.SetInt ("ad", 1);
			}
		}
	}

	void SetSingleBuyButton ()
	{
		// Either the flag for this index or the "all" purchase shows go in place of buy1.
		if (PlayerPrefs.GetInt (charactorNumber.ToString ()) == 1 || PlayerPrefs.GetInt ("all") == 1) {
			go.SetActive (true);
			buy1.SetActive (false);
		} else {
			go.SetActive (false);
			buy1.SetActive (true);
		}

	}

}
