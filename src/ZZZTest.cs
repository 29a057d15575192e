/*
 * Handles scene transitions. On start it calls uIDownMove.LeftDownUp; after a 0.7 countdown it
 * fades blueBack out, hides the canvas and calls LeftDownBack. RE fades back in before loading
 * scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class ZZZTest : MonoBehaviour {
	private bool re1;
	public GameObject canvas;
	public Image blueBack;
	public UIDownMove uIDownMove;
	private float t1;

	void Start () {
		uIDownMove.LeftDownUp();
		t1 = 0.7f;
		re1 = true;
	}
	
	
	void FixedUpdate () {
		if (re1) {
			// A fixed 0.02 is taken off each physics step, so 0.7 lasts 35 steps, which is 0.7
			// seconds only at the default fixed timestep.
			t1 -= 0.02f;
			if (t1 < 0f) {
				Tweener tweener = blueBack.DOColor (new Color (blueBack.color.r, blueBack.color.g, blueBack.color.b, 0f), 0.2f).SetUpdate (true);
				tweener.onComplete = () => {
					canvas.SetActive(false);
					uIDownMove.LeftDownBack();
				};
				// Cleared so the fade-out starts only once.
				re1 = false;
			}
		}

	}

	public void RE()
	{
		canvas.SetActive(true);
		// The reload waits for the one-second fade-in, and SetUpdate(true) lets that fade finish
		// even at timeScale 0.
		Tweener tweener = blueBack.DOColor(new Color(blueBack.color.r, blueBack.color.g, blueBack.color.b, 1f), 1f).SetUpdate(true);
		tweener.onComplete = () => {
			SceneManager.LoadScene (0);
			UIController.gameOver = false;
		};
		MusicController.toMin = true;
	}

	public void ToCharactorScene()
	{
		SceneManager.LoadScene (1);
	}

	public void ToPrizeScene()
	{
		SceneManager.LoadScene (2);
	}
}
