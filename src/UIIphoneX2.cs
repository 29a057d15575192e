/*
 * On screens more than twice as tall as wide, moves the back and coin elements down 90 units once
 * in Start.
 */
using UnityEngine;

public class UIIphoneX2 : MonoBehaviour {
    public Transform  back, coin;
    // Use this for initialization
    void Start()
    {
        // Same float-cast ratio test as the other layout scripts, for example 2436/1125 is about
        // 2.17.
        if (Screen.height / (float)Screen.width > 2)
        {

            // Assigning a Vector2 drops the z of localPosition to 0.
            back.localPosition = new Vector2(back.localPosition.x, back.localPosition.y - 90);

            coin.localPosition = new Vector2(coin.localPosition.x, coin.localPosition.y - 90);

        }
    }

}
