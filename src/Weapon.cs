/*
 * Spins the object about its local Z axis at 100 degrees per second.
 */
using UnityEngine;
using DG.Tweening;

public class Weapon : MonoBehaviour {
	
	void Start () {
		
	}

	void Update () {
		transform.Rotate (0,0,  100*Time.deltaTime);
	}

}
