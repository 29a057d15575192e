/*
 * Flies the weapon forward at 70 units per second while isShotting is set, and stops it on any
 * trigger except one tagged HallEnd. An "m1" hit builds the next hall segment. An "m2" hit
 * activates the monster in the segment at slot (hallNumber + 1) mod 3. Every stop also records the
 * position and adds a point.
 */
using UnityEngine;

public class WeaponContain : MonoBehaviour {

	public HallCreator hallCreator;
	public bool isShotting;
	public Vector3 weaponPosition;
	public UIScore uIScore;

	void Start ()
	{
		weaponPosition = transform.position;
	}

	void Update () {
		if (isShotting) {
			transform.Translate (new Vector3 (0, 0, 70 * Time.deltaTime));
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag != "HallEnd") {
			isShotting = false;
			if (other.tag == "m1") {
				hallCreator.CreateHall ();
			}
			if (other.tag == "m2") {
				hallCreator.halls [(hallCreator.hallNumber+1)%3].transform.Find("Points0/Monster").gameObject.SetActive (true);
			}
			weaponPosition = transform.position;
			uIScore.ScoreAdd ();
		}
	}

}
