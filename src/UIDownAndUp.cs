/*
 * Moves a UI element to local height y1 when pressed and y2 when released, always at x 0, and
 * plays the up sound on release; Start must run before either call.
 */
using UnityEngine;
using UnityEngine.UI;


public class UIDownAndUp : MonoBehaviour
{
    RectTransform rectTransform;
    public int y1 = 16;
    public int y2 = 23;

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
        rectTransform.localPosition = new Vector3(0, y2, 0);
        UISound.Up();
    }
}
