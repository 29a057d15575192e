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

        // Nothing reads this flag.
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
