/*
 * Alternates two sprite pairs every 0.4 seconds. t counts from 0.4 down to -0.4, showing bb1 and
 * bb while t is non-negative and by1 and by below zero.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UIColorChange : MonoBehaviour
{

	public Image childIm, selfIm;
	public Sprite bb, bb1, by, by1;

	float t = 0.4f;
	/// <summary>
	/// Tracks which pair is shown, so sprites change only at a switch.
	/// </summary>
	bool bTyF = true;

    void Start()
    {
		t = 0.4f;
    }

    
    void Update()
    {
		t -= Time.deltaTime;
		if (t >= 0)
		{
			if (!bTyF)
			{
				selfIm.sprite = bb1;
				childIm.sprite = bb;
				bTyF = true;
			}
		}
		else
		{
			if (bTyF)
			{
				selfIm.sprite = by1;
				childIm.sprite = by;
				bTyF = false;
			}
		}
		if (t< -0.4f)
		{
			t = 0.4f;
		}
	}
}
