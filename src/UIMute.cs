/*
 * Toggles the music mute, with its state kept in the "MusicMute" pref as 0 or 1. When muted the
 * button sits at height 39 with the mask shown; otherwise it sits at y2 without the mask.
 * MusicController is told to mute or unmute on each press.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMute : MonoBehaviour
{
    RectTransform rectTransform;
    public GameObject mask;
    public GameObject mute;
    public int y1 = 31;
    public int y2 = 47;

    void Start()
    {
        rectTransform = GetComponent<RectTransform>();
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
        // The state is read from the pref on every press, and 0 (also the value when unset) means
        // unmuted, so this press mutes.
        if (PlayerPrefs.GetInt("MusicMute") == 0)
        {
            rectTransform.localPosition = new Vector3(0, 39f, 0);
            mask.SetActive(true);
            PlayerPrefs.SetInt("MusicMute", 1);
            UISound.Up();
            MusicController.Mute();
        }
        else
        {
            rectTransform.localPosition = new Vector3(0, y2, 0);
            mask.SetActive(false);
            PlayerPrefs.SetInt("MusicMute", 0);
            UISound.Up();
            MusicController.MuteNot();
           
        }
    }
    /// <summary>
    /// Restores the muted look when the pref is 1. It gets the RectTransform itself rather than
    /// using the cached field.
    /// </summary>
    public void MuteStart()
    {
        if(PlayerPrefs.GetInt("MusicMute") == 1)
        {
            GetComponent<RectTransform>().localPosition = new Vector3(0, 39f, 0);
            mask.SetActive(true);
            
        }
    }
}
