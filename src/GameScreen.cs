/*
 * Resets time scale to 1 and forces portrait when either aspect ratio tops 1.7; for example,
 * 1080x1920 gives 1.78.
 */
using UnityEngine;

public class GameScreen : MonoBehaviour
{

    void Start()
    {
		Time.timeScale = 1;
		if (Screen.height / (float)Screen.width > 1.7f || Screen.width / (float)Screen.height > 1.7f)
		{
			Screen.orientation = ScreenOrientation.Portrait;
		}
	}

    void Update()
    {
        
    }
}
