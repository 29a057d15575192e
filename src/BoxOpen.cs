/*
 * After Open is called, plays the lock sound, waits half a second, plays the open sound, then
 * eases the lid toward -100 degrees on X until two further seconds pass.
 */
using UnityEngine;

public class BoxOpen : MonoBehaviour {


	bool isOpening;
	float t=0.5f;
	bool locked;
	bool opened;

	void Start () {
		
	}
	
	void Update () {
		if (isOpening==true) {
			if (!locked) { locked = true; UISound.PrizeLockOn (); }
			t-=Time.deltaTime;
			if (t<0) {
				if (!opened) { opened = true; UISound.PrizeOpen (); }
				transform.localRotation=Quaternion.Lerp(transform.localRotation,Quaternion.Euler(-100,0,0),2*Time.deltaTime);
				if (t<-2) {
					isOpening = false;
				}
			}
		}
	}
	public void Open ()
	{
		isOpening = true;
	}
   
}
