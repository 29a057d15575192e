/*
 * Adjusts the main HUD and several panels for very elongated screens in either orientation,
 * forcing portrait first. It moves the top bar items down 90 units and the bottom-left items up
 * 55, then nudges or shrinks shop, settings, buy, continue and prize elements.
 */
using UnityEngine;

public class UIIpnoneX : MonoBehaviour
{
    //暂时以leftDown为坐标偏移书,只适用于竖屏
    public Transform score, top, coin,cameraa, leftDown,leftDown1;
    /// <summary>
    /// These panel transforms are adjusted only when the ratio test in Start passes.
    /// </summary>
    public Transform shopBack, shopLeft, shopRight, shopRight1, setBack, setBack1, 
                     buyBack, adContinue,
                     prizeBack, prizeCoin, prize100g, prizeGo;
    // Use this for initialization
    void Start()
    {
        // The second test also catches landscape-held devices whose width is more than twice their
        // height.
        if (Screen.height / (float)Screen.width > 2 || Screen.width / (float)Screen.height > 2)
        {
            Screen.orientation = ScreenOrientation.Portrait;

            // Vector2 assignment resets z to 0 on each of these moves.
            score.localPosition = new Vector2(score.localPosition.x, score.localPosition.y - 90);

            top.localPosition = new Vector2(top.localPosition.x, top.localPosition.y - 90);

            coin.localPosition = new Vector2(coin.localPosition.x, coin.localPosition.y - 90);
            
            // The bottom-left items move up while the top items move down, pulling both away from
            // the screen edges.
            leftDown.localPosition = new Vector2(leftDown.localPosition.x, leftDown.localPosition.y+55);

            leftDown1.localPosition = new Vector2(leftDown1.localPosition.x, leftDown1.localPosition.y + 55);

            shopBack.localPosition = new Vector2(shopBack.localPosition.x, shopBack.localPosition.y - 20);

            // Scales multiply the current value, so a 1.0 scale becomes 0.9 rather than a fixed
            // size.
            shopLeft.localScale = shopLeft.localScale*0.9f;
            shopRight.localScale = shopRight.localScale * 0.9f;
            shopRight1.localScale = shopRight1.localScale * 0.9f;

            setBack.localPosition = new Vector2(setBack.localPosition.x, setBack.localPosition.y - 20);
            setBack1.localPosition = new Vector2(setBack1.localPosition.x, setBack1.localPosition.y - 20);

            buyBack.localPosition = new Vector2(buyBack.localPosition.x, buyBack.localPosition.y - 20);

            adContinue.localScale = adContinue.localScale * 0.8f;

            // Vector3 subtraction keeps the existing z, unlike the Vector2 assignments above.
            prizeBack.localPosition -= new Vector3(0, 20, 0);
            prizeCoin.localPosition -= new Vector3(0, 20, 0);
            // Absolute scale, which replaces whatever scale the scene set.
            prize100g.localScale = Vector3.one * 0.5f;
            prizeGo.localScale = Vector3.one * 0.5f;
        
        }
    }

}
