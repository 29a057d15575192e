/*
 * Runs startup setup: it starts both mute controls, then picks the display language. On first
 * launch (FirstTime key 0) it maps the device language to an index from 0 to 11, with 0 as the
 * default, and stores it along with a starting balance of 150 coins. Later launches reuse the
 * stored index.
 */
using UnityEngine;

public class FirstTime : MonoBehaviour
{


	/// <summary>
	/// Indexed by the language number, so it needs an entry for every index from 0 through 11.
	/// </summary>
	public UILanguage[] uILanguage;
	public UIMute uIMute;
	public UIMute1 uIMute1;
	public LanguageController languageController;
	int languageNumber;


    void Start()
    {
		uIMute.MuteStart();
		uIMute1.MuteStart();
		// Only a stored 1 sets the static flag here; any other value leaves the flag as it was.
		if (PlayerPrefs.GetInt("SoundMute") == 1)
		{
			UIMute1.soundMute = true;
		}

        if (PlayerPrefs.GetInt("FirstTime") == 0)
		{
			switch (Application.systemLanguage)
			{
				case SystemLanguage.English:
					PlayerPrefs.SetInt("Language", 0);
					break;
				case SystemLanguage.Japanese:
					PlayerPrefs.SetInt("Language", 1);
					break;
				case SystemLanguage.French:
					PlayerPrefs.SetInt("Language", 2);
					break;
				case SystemLanguage.German:
					PlayerPrefs.SetInt("Language", 3);
					break;
				case SystemLanguage.ChineseSimplified:
					PlayerPrefs.SetInt("Language", 4);
					break;
				case SystemLanguage.ChineseTraditional:
					PlayerPrefs.SetInt("Language", 5);
					break;
				case SystemLanguage.Russian:
					PlayerPrefs.SetInt("Language", 6);
					break;
				case SystemLanguage.Italian:
					PlayerPrefs.SetInt("Language", 7);
					break;
				case SystemLanguage.Arabic:
					PlayerPrefs.SetInt("Language", 8);
					break;
				case SystemLanguage.Spanish:
					PlayerPrefs.SetInt("Language", 9);
					break;
				case SystemLanguage.Portuguese:
					PlayerPrefs.SetInt("Language", 10);
					break;
				case SystemLanguage.Korean:
					PlayerPrefs.SetInt("Language", 11);
					break;
				default:
					PlayerPrefs.SetInt("Language", 0);
					break;
			}
			languageNumber = PlayerPrefs.GetInt("Language");
			uILanguage[languageNumber].UpFirst();
			languageController.SetLanguage(languageNumber);

			// Setting FirstTime to 1 sends every later launch into the else branch.
			PlayerPrefs.SetInt("FirstTime", 1);
			PlayerPrefs.SetInt("Language", languageNumber);
			PlayerPrefs.SetInt("Coin", 150);
		}
		else
		{
			uILanguage[PlayerPrefs.GetInt("Language")].UpFirst();
			languageController.SetLanguage(PlayerPrefs.GetInt("Language"));
		}
    }


    void Update()
    {

    }
}
