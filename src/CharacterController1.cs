using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using SA.IOSNative.StoreKit;

public class CharacterController1 : MonoBehaviour {

	public GameObject[] charactorN;
	public GameObject add;
	public GameObject minus;

	public GameObject canvas;
	public GameObject canvasMain;
	public GameObject canvasPackageAll;
	public Image downHold;
	public Image blueBack;
	public GameObject AllOfN;
	public GameObject SingleN;
	public GameObject packageBuyButton;
	public GameObject packageUnlockedButton;
	public GameObject packageBackToSceneButton;
	public GameObject packageBackToCanvasButton;

	int charactorNumber=0;
	int charactorABC = 0;

	void Start ()
	{
		charactorNumber = PlayerPrefs.GetInt ("CharactorNumber");
		charactorABC = PlayerPrefs.GetInt ("CharactorABC");
		// Any other saved tag, such as the 0 that PrizeController writes, means the index belongs
		// to a different selection, so the picker restarts at 0.
		if (charactorABC != 5) {
			charactorABC = 5;
			charactorNumber = 0;
		}
		if (charactorNumber==8) {
			add.SetActive (false);
		}
		if(charactorNumber==0){
			minus.SetActive (false);
		}
		charactorN [charactorNumber].SetActive (true);

		if (PlayerPrefs.GetInt ("5all") == 1) {
			canvasMain.SetActive (true);
			canvasPackageAll.SetActive (false);
			packageBuyButton.SetActive (false);
			packageUnlockedButton.SetActive (true);
			packageBackToSceneButton.SetActive (false);
			packageBackToCanvasButton.SetActive (true);
			AllOfN.SetActive (false);
			SingleN.SetActive (true);
		}

	}

	void Update ()
	{
		
	}

	public void Add1 ()
	{
		charactorN [charactorNumber].SetActive (false);
		charactorNumber=charactorNumber+1;
		charactorN [charactorNumber].SetActive (true);
		// Hiding add at 8 is what keeps the next Add1 inside the array; hiding minus at 0 guards
		// Minus1 the same way.
		if (charactorNumber==8) {
			add.SetActive (false);
		}
		minus.SetActive (true);
	}

	public void Minus1 ()
	{
		charactorN [charactorNumber].SetActive (false);
		charactorNumber=charactorNumber-1;
		charactorN [charactorNumber].SetActive (true);
		if (charactorNumber==0) {
			minus.SetActive (false);
		}
		add.SetActive (true);
	}

	public void SaveCharactorNumber ()
	{
		PlayerPrefs.SetInt ("CharactorABC", charactorABC);
		PlayerPrefs.SetInt ("CharactorNumber", charactorNumber);
	}

	public void ToDownScene()
	{
		canvas.SetActive (true);
		// SetUpdate(true) makes the slide and the fade ignore Time.timeScale, so both still run
		// while the game is paused.
		downHold.transform.DOLocalMoveX (0, 0.5f).SetUpdate (true).onComplete=delegate
		{
			SceneManager.LoadScene(0);
			UIController.gameOver=false;
		};
		blueBack.DOColor (new Color (blueBack.color.r, blueBack.color.g, blueBack.color.b, 1), 0.5f).SetUpdate (true);

	}
		

	public void BuyWithId (int n)
	{
		switch (n) {
		case 0:
			PaymentManager.Instance.BuyProduct ("up.A");
			break;
		case 1:
			PaymentManager.Instance.BuyProduct ("up.B");
			break;
		case 2:
			PaymentManager.Instance.BuyProduct ("up.C");
			break;
			
		}
		// The handler is attached after the request and removes itself on the first result,
		// whatever that result's state.
		PaymentManager.OnTransactionComplete += OnTransactionComplete;
	}

	void OnTransactionComplete (PurchaseResult result)
	{
		PaymentManager.OnTransactionComplete -= OnTransactionComplete;

		if (result.State == PurchaseState.Purchased) {
			packageBuyButton.SetActive (false);
			packageUnlockedButton.SetActive (true);
			packageBackToSceneButton.SetActive (false);
			packageBackToCanvasButton.SetActive (true);
			PlayerPrefs.SetInt ("5all", 1);

		}
	}
	void SetPackageBuyButton(){
		packageBuyButton.SetActive (false);
		packageUnlockedButton.SetActive (true);
	}
}
