/*
 * Another tall-screen layout for a different set of elements. When height divided by width exceeds
 * 2, it shrinks the add and min buttons, moves the back buttons down, and sets fixed scales and
 * positions on the package, go and yellow elements.
 */
using UnityEngine;

/// <summary>
/// ipone x differenet uiposition
/// </summary>
public class UIIphoneXN : MonoBehaviour
{

    public Transform add, min, back, back1, back2, packageUp, yellow, packageDown, go;


    // Use this for initialization
    void Start()
    {
        // For example, 2436 by 1125 gives about 2.17 and applies the layout.
        if ((Screen.height / (float)Screen.width) > 2)
        {
            add.localScale = new Vector2(0.24f, 0.24f);

            min.localScale = new Vector2(0.24f, 0.24f);


            // The three back offsets are relative, so they add to whatever position the scene
            // gives.
            back.localPosition = new Vector2(back.localPosition.x, back.localPosition.y - 20);

            back1.localPosition = new Vector2(back1.localPosition.x, back1.localPosition.y - 20);

            back2.localPosition = new Vector2(back2.localPosition.x, back2.localPosition.y - 20);


            // Unlike the back offsets, these are absolute values that replace the scene layout.
            packageUp.localScale = new Vector2(0.7f, 0.7f);
            packageUp.localPosition = new Vector2(0, 36);
            
            go.localPosition = new Vector2(go.localPosition.x - 10, go.localPosition.y);
            go.localScale = new Vector2(0.8f, 0.8f);
            packageDown.localScale = new Vector2(0.8f, 0.8f);
            packageDown.localPosition = new Vector2(-5.4f, -53.4f);
            // Only yellow's scale changes here. UIIphoneX1 moves it instead.
            yellow.localScale = new Vector2(0.4f, 0.4f);
        }
    }

}
