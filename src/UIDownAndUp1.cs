/*
 * Moves the element to fixed local heights, 8 when pressed and 12 when released, and plays the up
 * sound on release.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDownAndUp1 : MonoBehaviour
{
    RectTransform rectTransform;

    void Start()
    {
        rectTransform = GetComponent<RectTransform>();
    }

    void Update()
    {

    }
    public void Down()
    {
        rectTransform.localPosition = new Vector3(0, 8f, 0);
    }
    public void Up()
    {
        rectTransform.localPosition = new Vector3(0, 12f, 0);
        UISound.Up();
    }
}
