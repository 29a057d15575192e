/*
 * Shows the character model whose index is saved under the CharactorNumber preference, and turns
 * on the blue light for indexes up to 33 or the yellow light above that. CharacterChange repeats
 * this after the preference changes and hides the previous model first.
 */
using UnityEngine;

public class CharactorChange : MonoBehaviour
{
    public GameObject[] character;

    public GameObject blueLight, yellowLight;

    private int charactorNumber;

    public Data[] charactor = new Data[1];

    void Start()
    {
        // GetInt returns 0 when the key was never saved, so the first entry shows by default.
        charactorNumber = PlayerPrefs.GetInt("CharactorNumber");
        character[charactorNumber].SetActive(true);
        if(charactorNumber > 33)
        {
            blueLight.SetActive(false);
            yellowLight.SetActive(true);
        }else
        {
            blueLight.SetActive(true);
            yellowLight.SetActive(false);
        }
    }

    public void CharacterChange()
    {
        // This still holds the old index because the preference has not been reread yet.
        character[charactorNumber].SetActive(false);
        charactorNumber = PlayerPrefs.GetInt("CharactorNumber");
        character[charactorNumber].SetActive(true);
        if (charactorNumber > 33)
        {
            blueLight.SetActive(false);
            yellowLight.SetActive(true);
        }
        else
        {
            blueLight.SetActive(true);
            yellowLight.SetActive(false);
        }
    }

    void Update()
    {
        
    }
}

[System.Serializable]
public class Data
{
    public GameObject[] g;
}
