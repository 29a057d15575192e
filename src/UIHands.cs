/*
 * Swaps two hand images every half second so only one shows at a time, with isC recording which
 * one is on.
 */
using UnityEngine;
using UnityEngine.UI;
public class UIHands : MonoBehaviour
{

    public Image hand;
    public Image handC;
    bool isC;
    float t = 0.5f;

    void Start()
    {
        t = 0.5f;
        isC = false;
    }

   
    void Update()
    {
        // Time.deltaTime scales with timeScale, so the swapping stops while timeScale is 0.
        t -= Time.deltaTime;
        if (t < 0f)
        {
            if (isC)
            {
                handC.enabled = false;
                hand.enabled = true;
            }
            else
            {
                handC.enabled = true;
                hand.enabled = false;
            }
            isC = !isC;
            t = 0.5f;
        }
    }
}
