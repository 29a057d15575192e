/*
 * Starts the StoreKit payment manager when the scene loads and restores earlier in-app purchases
 * as PlayerPrefs unlock flags. Restore adds two handlers to PaymentManager's static events and
 * then asks for a restore. Each purchased or restored transaction goes through UnlockProducts,
 * which maps a product identifier to a PlayerPrefs key. Every transaction, and the final restore
 * result, ends in a native popup.
 */
using UnityEngine;
using SA.IOSNative.StoreKit;
using SA.Common.Pattern;
using  SA.Common.Models;

public class Buy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Singleton<PaymentManager>.Instance.LoadStore(false);
		// Sets keys "0", "1" and "2" to 1, which CharactorController.SetSingleBuyButton reads as
		// owned character indices, so the first three characters are always owned.
		PlayerPrefs.SetInt ("0", 1);
		PlayerPrefs.SetInt ("1", 1);
		PlayerPrefs.SetInt ("2", 1);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Restore()
	{
		// Handlers are added on every call and not removed in this class, so after a second
		// Restore each event runs each handler twice.
		PaymentManager.OnTransactionComplete += OnTransactionComplete;
		PaymentManager.OnRestoreComplete     += OnRestoreComplete;
		Singleton<PaymentManager>.Instance.RestorePurchases();
	}

	void UnlockProducts(string id) {
		switch (id) {
		// Identifiers other than these two match no case and unlock nothing.
		case "hunt.all":
			PlayerPrefs.SetInt ("all", 1);
			break;
		case "hunt.ad":
			PlayerPrefs.SetInt ("ad", 1);
			break;
		}
			
	}

	void OnRestoreComplete(RestoreResult res) {
		if(res.IsSucceeded) {
			IOSNativePopUpManager.showMessage("Success", "Restore Compleated");

		} else {
			IOSNativePopUpManager.showMessage("Error: " + res.Error.Code, res.Error.Message);
		}
	}

	void OnTransactionComplete(PurchaseResult result) {

		ISN_Logger.Log("OnTransactionComplete: " +    result.ProductIdentifier, LogType.Log);
		ISN_Logger.Log("OnTransactionComplete: state: "  + result.State, LogType.Log);

		// Purchased and Restored both unlock; Deferred does nothing in this switch but still
		// reaches the "Store Kit Response" popup below.
		switch(result.State) {
		case PurchaseState.Purchased:
		case PurchaseState.Restored:
			UnlockProducts(result.ProductIdentifier);
			break;
		case PurchaseState.Failed:
			ISN_Logger.Log("Transaction failed with error, code: "          + result.Error.Code, LogType.Log);
			ISN_Logger.Log("Transaction failed with error, description: "  + result.Error.Message, LogType.Log);
			break;
		case PurchaseState.Deferred:
			break;
		}


		if(result.State == PurchaseState.Failed) {
			IOSNativePopUpManager.showMessage("Transaction Failed", 
				"Error code: " + 
				result.Error.Code  + "\n" +
				"Error description:" + 
				result.Error.Message);
		} else {
			IOSNativePopUpManager.showMessage("Store Kit Response", "product "  +
				result.ProductIdentifier + " state: "  +
				result.State.ToString());
		}
	}
}
