/*
 * Plays one of two music tracks chosen at random. It fades the track in toward 0.7 volume at 0.5
 * per second, and fades it out at 2 per second while the static toMin is set.
 */
using UnityEngine;

public class MusicController : MonoBehaviour
{
    
    public AudioSource[] au;
	int auNumber;
	bool toMax;
    public static bool toMin = false;
    /// <summary>
    /// Static so that Mute and MuteNot can reach the chosen track without an instance.
    /// </summary>
    public static AudioSource auS;


	void Start()
    {
		auNumber = Random.Range(0, 2);
		au[auNumber].gameObject.SetActive(true);
		toMin = false;
		toMax = true;

		if (PlayerPrefs.GetInt("MusicMute") == 1)
		{
			au[auNumber].mute = true;
		}
		auS = au[auNumber];
	}


    void Update()
    {
        if (toMax)
        {
            au[auNumber].volume += Time.deltaTime * 0.5f;
            if (au[auNumber].volume >= 0.7)
            {
                toMax = false;
            }
        }
        if (toMin)
        {
            au[auNumber].volume -= Time.deltaTime * 2;
        }
    }

	public static void Mute()
	{
		auS.mute = true;
	}
	public static void MuteNot()
	{
		auS.mute = false;
	}
}
