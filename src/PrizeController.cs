/*
 * Awards a random weapon. GetWeapon picks an index from 3 to 41 and shows that weapon, with the
 * yellow light above 33 and the blue light otherwise. It marks the weapon owned in PlayerPrefs
 * under its number as the key, then shows prizeGo one second later. UseThisWeapon saves that index
 * as the selection with group tag 0.
 */
using UnityEngine;
using DG.Tweening;

public class PrizeController : MonoBehaviour {

	public GameObject[] weapon;
	public GameObject weaponContain;
	public GameObject blueLight;
	public GameObject yellowLight;
	public GameObject prizeGo;

	int r;
	bool tStart;
	float t=1;

	void Start () {
		
	}

	void Update () {
		if (tStart == true) {
			t -= Time.deltaTime;
			if (t<0) {
				tStart = false;
				prizeGo.SetActive (true);
			}
		}
	}

	public void GetWeapon()
	{
		r = Random.Range (3, 42);
		weapon[r].SetActive(true);
		if (r > 33) {
			yellowLight.SetActive (true);
		}
		else
		{
			blueLight.SetActive (true);
		}
		weaponContain.SetActive (true);
		PlayerPrefs.SetInt (r.ToString (), 1);
		tStart = true;
	}
	public void UseThisWeapon()
	{
		PlayerPrefs.SetInt ("CharactorNumber", r);
		PlayerPrefs.SetInt ("CharactorABC", 0);
	}
}
