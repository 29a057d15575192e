/*
 * Toggles sound effects. The "SoundMute" pref holds the saved state, and the static soundMute
 * mirrors it for UISound, which checks it before playing any clip. Each press swaps the button
 * height, the mask and the mute/mute1 icons.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMute1 : MonoBehaviour
{
    RectTransform rectTransform;
    public GameObject mask;
    public GameObject mute;
    public GameObject mute1;
    public int y1 = 31;
    public int y2 = 47;
    /// <summary>
    /// Being static, it is shared by all instances and outlives scene loads; Start only ever sets
    /// it to true, never back to false.
    /// </summary>
    public static bool soundMute = false;

    void Start()
    {
        rectTransform = GetComponent<RectTransform>();
        if (PlayerPrefs.GetInt("SoundMute") == 1)
        {
            soundMute = true;
        }
    }

    void Update()
    {

    }
    public void Down()
    {
        rectTransform.localPosition = new Vector3(0, y1, 0);
    }
    public void Up()
    {
        if (PlayerPrefs.GetInt("SoundMute") == 0)
        {
            rectTransform.localPosition = new Vector3(0, 39f, 0);
            mask.SetActive(true);
            mute.SetActive(false);
            mute1.SetActive(true);
            // The mute press plays no up sound, and with soundMute now true UISound.Up would be
            // silent anyway.
            PlayerPrefs.SetInt("SoundMute", 1);
            soundMute = true;
        }
        else
        {
            rectTransform.localPosition = new Vector3(0, y2, 0);
            mask.SetActive(false);
            mute.SetActive(true);
            mute1.SetActive(false);
            PlayerPrefs.SetInt("SoundMute", 0);
            soundMute = false;
            // This plays after soundMute is cleared, so the unmute press is audible.
            UISound.Up();
        }
    }

    public void MuteStart()
    {
        if (PlayerPrefs.GetInt("SoundMute") == 1)
        {
            GetComponent<RectTransform>().localPosition = new Vector3(0, 39f, 0);
            mask.SetActive(true);
            mute.SetActive(false);
            mute1.SetActive(true);

        }
    }

}
