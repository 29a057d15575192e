/*
 * On tall screens, rescales and shifts these UI elements once in Start. A screen counts as tall
 * when height divided by width exceeds 2.
 */
using UnityEngine;

public class UIIphoneX1 : MonoBehaviour
{

    public Transform add, min, add1, min1, back, back1, coin, packageUp, yellow, packageDown, go, buy1, buy2;

	// Use this for initialization
	void Start ()
    {
	    // The float cast matters: 2436/1125 as integers is 2, which fails the test, but as floats
	    // it is about 2.17, which passes. A 1920 by 1080 screen gives 1.78 and is left alone.
	    if(Screen.height/(float)Screen.width>2)
        {
            // Assigning a Vector2 to localScale sets z to 0.
            add.localScale = new Vector2(0.24f,0.24f);

            min.localScale = new Vector2(0.24f, 0.24f);

            add1.localScale = new Vector2(0.24f, 0.24f);

            min1.localScale = new Vector2(0.24f, 0.24f);

            // Position changes here are relative to the current value, so running this block twice
            // would shift the elements twice. The packageUp and packageDown positions are absolute
            // instead.
            back.localPosition = new Vector2(back.localPosition.x, back.localPosition.y-20);

            back1.localPosition = new Vector2(back1.localPosition.x, back1.localPosition.y - 20);

            coin.localPosition = new Vector2(coin.localPosition.x, coin.localPosition.y - 80);

            packageUp.localScale = new Vector2(0.7f, 0.7f);
            packageUp.localPosition = new Vector2(0,36);
            // The largest shift in this layout moves yellow down 200 units.
            yellow.localPosition = new Vector2(0, yellow.localPosition.y-200);
            go.localPosition = new Vector2(go.localPosition.x - 10, go.localPosition.y);
            go.localScale = new Vector2(0.8f, 0.8f);
            buy1.localPosition = new Vector2(buy1.localPosition.x - 10, buy1.localPosition.y);
            buy1.localScale = new Vector2(0.8f, 0.8f);
            buy2.localPosition = new Vector2(buy2.localPosition.x - 10, buy2.localPosition.y);
            buy2.localScale = new Vector2(0.8f, 0.8f);
            packageDown.localScale = new Vector2(0.8f, 0.8f);
            packageDown.localPosition = new Vector2(-5.4f, -53.4f);
        }
    }

}
