/*
 * Shows the game-over screen one second after GameOver is called: once the countdown ends, it
 * turns on the coin, top and canvas objects, slides the ui4T panel in, shows adsToCoin when an ad
 * is ready and coinToCharacter when the stored coins are 100 or more, then calls
 * gameCenter.Report. gameHasOver makes this happen only once per scene load.
 */
using DG.Tweening;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class UIController : MonoBehaviour {

    public static bool gameOver;
    bool gameHasOver;
    public GameObject coin, top;
    public Transform ui4T;
    public GameObject canvas1, adsToCoin, freeToCoin, coinToCharacter;
    public GameCenter gameCenter;
    float t, ui4Ty;
    // Use this for initialization
    void Start () {
        gameOver = false;
        gameHasOver = false;
        t = 1;
        ui4Ty = ui4T.localPosition.y;
        //刘海屏适配
        if (Screen.height / (float)Screen.width > 2 || Screen.width / (float)Screen.height > 2) {
            Screen.orientation = ScreenOrientation.Portrait;
            ui4Ty = ui4Ty + 55;
        }
        // The panel waits off to the side at x 1000 until Update slides it to 0.
        ui4T.localPosition = new Vector3(1000, ui4Ty);
    }
	
	// Update is called once per frame
	void Update () {
        if (gameOver && !gameHasOver) {
            t = t - Time.deltaTime;
            if (t<0) {
                coin.SetActive(true);
                top.SetActive(true);
                // SetUpdate(true) lets the slide play even when Time.timeScale is 0.
                ui4T.DOLocalMoveX(0, 0.4f).SetUpdate(true);
                canvas1.SetActive(true);
                if (Advertisement.IsReady()) {
                    adsToCoin.SetActive(true);
                }
                if (PlayerPrefs.GetInt("Coin")>99) {
                    coinToCharacter.SetActive(true);
                }
                gameOver = false;
                gameHasOver = true;
                gameCenter.Report();
            }
        }
    }
    public void GameOver() {
        gameOver = true;
    }
}
