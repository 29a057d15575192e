/*
 * Moves a language button between heights: y1 when pressed, 39 with the mask shown on Up or
 * UpFirst, and y2 with the mask hidden on UpCancel.
 */
using UnityEngine;
using UnityEngine.UI;
public class UILanguage : MonoBehaviour {

    RectTransform rectTransform;
    public GameObject mask;
    public int language;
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
        
        rectTransform.localPosition = new Vector3(0, 39f, 0);
        mask.SetActive(true);
        UISound.Up();
    }
    /// <summary>
    /// Gets the RectTransform itself instead of using the cached field, and plays no sound.
    /// </summary>
    public void UpFirst()
    {
        GetComponent<RectTransform>().localPosition = new Vector3(0, 39f, 0f);
        mask.SetActive(true);
    }
    public void UpCancel()
    {
        rectTransform.localPosition = new Vector3(0, y2, 0);
        mask.SetActive(false);
    }
}
