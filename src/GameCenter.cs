using UnityEngine;

public class GameCenter : MonoBehaviour {

	public string leaderboardId = "hunt.top";

	public void Report ()
	{
		// Reports the saved best score to the game's leaderboard.
		Social.ReportScore (PlayerPrefs.GetInt ("Top"), leaderboardId, success => {
			print ("Report " + PlayerPrefs.GetInt ("Top") + ": " + success);
		});
	}
}
