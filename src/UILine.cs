/*
 * On start, grows the element's vertical scale from 0 to 1 over 0.4 seconds with DOTween;
 * SetUpdate(true) runs the tween on unscaled time, so it plays even at timeScale 0.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


public class UILine : MonoBehaviour {
    RectTransform rectTransform;
    


    void Start()
    {
        
        rectTransform = GetComponent<RectTransform>();
        rectTransform.localScale = new Vector3(1, 0f, 1f);
        rectTransform.DOScaleY(1, 0.4f).SetUpdate(true);
    }


    void Update()
    {
        
    }

}
