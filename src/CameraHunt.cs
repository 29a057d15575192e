/*
 * Eases the camera after the target while the static toWeapon flag is on; CameraMove sets that
 * flag and MonsterMiss clears it.
 */
using UnityEngine;

public class CameraHunt : MonoBehaviour {

	public Transform target;
	Vector3 offset;
	public float smothing=5f;
	public static bool toWeapon=false;
	int distanceZ = 20;

	void Start ()
	{
		// The camera moves toward the fixed start point shifted by however far the target has
		// moved since Start.
		offset = new Vector3 (2.53f, 12.28f, 30.85f)-target.position;
		if (Screen.height / (float)Screen.width > 2f) { distanceZ = 22; } 
	}

	void Update ()
	{
		if (toWeapon) {
			transform.position = Vector3.Lerp (transform.position, offset + target.position, smothing * Time.deltaTime);
		}
	}
}
