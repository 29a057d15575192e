/*
 * Raises the prize weapon along its local Z at 2 units per second until its local height reaches
 * 1.2, then plays the prize sound once and stops.
 */
using UnityEngine;

public class WeaponPrizeUp : MonoBehaviour {

	bool over = false;

	void Start ()
	{
		
	}

	void Update ()
	{
		if(!over)
		{
			if (transform.localPosition.y < 1.2f) {
				transform.Translate (new Vector3 (0, 0, 2 * Time.deltaTime));
			} else {
				over = true;
				UISound.WeaponPrize ();
			}
		}
	}

}
