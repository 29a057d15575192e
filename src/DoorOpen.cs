/*
 * Swings this door toward 100 degrees on Y, or -100 when isLeft is false, while the static
 * isOpening flag is on. After two seconds it disables itself and clears the flag.
 */
using UnityEngine;

public class DoorOpen : MonoBehaviour {

	public bool isLeft;
	public static bool isOpening=false;
	float t=2;


	void Start ()
	{
		
	}

	void Update ()
	{
		if (isOpening) {
			if (isLeft) {
				transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.Euler (0, 100, 0), 2 * Time.deltaTime);
			} else {
				transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.Euler (0, -100, 0), 2 * Time.deltaTime);
			}
			t -= Time.deltaTime;
			if (t < 0) {
				GetComponent<DoorOpen> ().enabled = false;
				isOpening = false;
			}
		}
	}
}
