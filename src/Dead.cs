/*
 * When a Weapon-tagged collider enters, hides the parent monster and activates the next monster if
 * one is set. It then shows the explosion, plays its sound and allows another shot.
 */
using UnityEngine;
using DG.Tweening;

public class Dead : MonoBehaviour {

	public GameObject bomb;
	public GameObject nextMonster;

	void Start ()
	{
		
	}

	void Update ()
	{
		
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Weapon") {
			transform.parent.gameObject.SetActive (false);
			if (nextMonster) {
				nextMonster.SetActive (true);
			}
			bomb.SetActive (true);
			UISound.Bomb ();
			ClickToShot.canShoot = true;
		}
	}
	
}
