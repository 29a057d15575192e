using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CoinCharacterController : MonoBehaviour
{
    /// <summary>
    /// tCha is the length of the scale-up tween in GetCharacter, in seconds.
    /// </summary>
    float tCha = 0.24f, t;
    bool tReduce;
    int rCha;
    public Transform charactorContain;
    public GameObject canvas;
    public Image downHold, blueBack;
    public GameObject coinToCha;
    public GameObject Go, use100, white;
    public Image whiteIm;
    public GameObject prize;
    public GameObject[] characterA, characterB, characterC;
    GameObject characterGet;
    bool tChaReduce, tChaReduce1;

    // Use this for initialization
    void Start()
    {
        t = 1;
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    
    /// <summary>
    /// Wins a character at random from the groups A, B and C, numbered in that order, and marks it
    /// owned. Moves it under charactorContain at its origin, then grows it from 0.3 to 1.2 scale
    /// over tCha seconds.
    /// </summary>
    public void GetCharacter()
    {
        GameObject[] all = new GameObject[characterA.Length + characterB.Length + characterC.Length];
        characterA.CopyTo(all, 0);
        characterB.CopyTo(all, characterA.Length);
        characterC.CopyTo(all, characterA.Length + characterB.Length);
        rCha = Random.Range(0, all.Length);
        characterGet = all[rCha];
        PlayerPrefs.SetInt(rCha.ToString(), 1);
        characterGet.SetActive(true);
        characterGet.transform.SetParent(charactorContain);
        characterGet.transform.localPosition = new Vector3(0, 0);
        characterGet.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);

        characterGet.ScaleTo(new Vector3(1.2f, 1.2f, 1.2f), tCha, SA.Common.Animation.EaseType.linear);

        // Only set here; nothing shown in this class reads it.
        tChaReduce = true;
    }

    /// <summary>
    /// Slides the cover panel in and fades the blue backing to full alpha, then reloads scene 0.
    /// </summary>
    public void ToDownScene()
    {
        canvas.SetActive(true);
        // SetUpdate(true) runs the tween on unscaled time, so it still plays if the game is paused
        // with timeScale at 0.
        downHold.transform.DOLocalMoveX(0, 0.5f).SetUpdate(true).onComplete = delegate
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(0);
            // Cleared after LoadScene so the next round does not start in the game-over state.
            UIController.gameOver = false;
        };
        blueBack.DOColor(new Color(blueBack.color.r, blueBack.color.g, blueBack.color.b, 1), 0.5f).SetUpdate(true);
    }

    public void SaveCharactorNumber()
    {
        // Stores rCha, the number of the character won in GetCharacter.
        PlayerPrefs.SetInt("CharactorNumber",rCha);
        PlayerPrefs.SetInt("CharactorABC",0);
    }

    /// <summary>
    /// Hides the current character and the "Go" button, spawns a fresh prize, and shows the
    /// 100-coin option instead.
    /// </summary>
    public void OneMorePrize()
    {
        characterGet.SetActive(false);
        Instantiate(prize);
        coinToCha.SetActive(false);
        Go.SetActive(false);
        use100.SetActive(true);
    }

}

public class ToSmall : MonoBehaviour
{
    /// <summary>
    /// Static flag read by every ToSmall. The first instance to see it in Update clears it, so one
    /// request shrinks one object.
    /// </summary>
    public static bool startToSmall = false;

    bool timeReduce;
    float t = 1;

    public void StartToSmall()
    {
        // The object shrinks to zero over 1.4 s, but it is destroyed after t (1 s), before the
        // shrink finishes.
        gameObject.ScaleTo(Vector3.zero, 1.4f, SA.Common.Animation.EaseType.linear);
        timeReduce = true;
        if (UIMute1.soundMute==false)
        {
            UISound.prizeOpenS.Play();
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
	    if(timeReduce)
        {
            t -= Time.deltaTime;

            if(t<0)
            {
                Destroy(gameObject);
            }
        }

        if (startToSmall)
        {
            startToSmall = false;
            StartToSmall();
        }


    }
}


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

public class ADRemove : MonoBehaviour {

    public GameObject BuyADButton;
    public GameObject BoughtADButton;
    public GameObject BuyAllButton;
    public GameObject BoughtAllButton;
    
	void Start ()
	{
        // Purchase flags are read once at Start; a purchase made later does not update these
        // buttons until the next Start.
        if(PlayerPrefs.GetInt("ad") == 1)
        {
            BoughtAD();
        }

        if (PlayerPrefs.GetInt("all") == 1)
        {
            BoughtAll();
        }
    }

    void Update () {
		
	}



    #region Before bought

    void BoughtAD()
    {
        BuyADButton.SetActive(false);
        BoughtADButton.SetActive(true);
    }

    void BoughtAll()
    {
        BuyAllButton.SetActive(false);
        BoughtAllButton.SetActive(true);
    }

    #endregion Before bought

}
