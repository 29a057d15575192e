/*
 * Waits on the start screen for a press above the leftDown marker. It then marks the game started,
 * hides the top, coin and leftDown objects, destroys hands and sets carDown.
 */
using UnityEngine;

public class ClickToStart : MonoBehaviour
{
    public GameObject coin,top;

    public static bool Started;

    public static bool carDown;

    public GameObject hands;

    public Transform leftDown;

    public GameObject leftDownCanvas;

    void Start()
    {
        // This reset is needed because static fields keep their value when the scene reloads.
        Started = false;
    }

    void Update()
    {
        if (Started == false)
        {
            if (Input.GetMouseButtonDown(0))
            {
                if(Input.touchCount > 0 && Input.touches[0].position.y > leftDown.position.y)
                {
                    Started = true;
                    top.SetActive(false);
                    coin.SetActive(false);
                    leftDownCanvas.SetActive(false);
                    Destroy(hands);
                    carDown = true;
                }
            }
            // Holding the mouse on any frame also counts, not just the first press. Once Started
            // is true neither branch runs again, so hands is destroyed only once.
            if (Input.GetMouseButton(0))
            {
                if (Input.mousePosition.y > leftDown.position.y)
                {
                    Started = true;
                    top.SetActive(false);
                    coin.SetActive(false);
                    leftDownCanvas.SetActive(false);
                    Destroy(hands);
                    carDown = true;
                }
            }
        }
    }
}
