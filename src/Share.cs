/*
 * Opens the stored store page through Application.OpenURL when ToAppStore is called.
 */
using UnityEngine;

public class Share : MonoBehaviour
{

	string url = "https://play.google.com/store/apps/details?id=com.example.GoblinHunter";

	void Start()
    {
        
    }

    void Update()
    {
        
    }


	public void ToAppStore()
	{
		Application.OpenURL(url);
	}
}
