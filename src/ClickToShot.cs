/*
 * Turns a mouse or tap press into either a shot or the start of a run. While the static canShoot
 * flag is set, a press launches the weapon and clears the flag until something else sets it again.
 * While waiting to start, a press above the leftDown marker opens the door, moves the camera and
 * hides the start UI. ToShop blocks starting, and ToReadyStart re-arms it after a one-second delay
 * counted in Update.
 */
using UnityEngine;

public class ClickToShot : MonoBehaviour {

	public WeaponContain weaponC;
	public CameraMove cameraMove;
	public Transform leftDown;
	public GameObject UILeftDown;
	public Transform Camera;
	public GameObject UICoin;
	public GameObject UITop;

	public static bool canShoot = false;
	bool fromShop;
	bool readyToStart = true;
	float t = 1f;

	void Start ()
	{
		readyToStart = true;
		canShoot = false;
	}

	public void ToShop ()
	{
		readyToStart = false;
		fromShop = false;
		t = 1f;

	}
	public void ToReadyStart ()
	{
		fromShop = true;
	}

	void Update ()
	{
		if (canShoot&&Input.GetMouseButtonDown (0)) {
			weaponC.isShotting = true;
			UISound.Shot ();
			canShoot = false;
		}

		if (readyToStart&&Input.GetMouseButtonDown (0)) {
			if (Input.mousePosition.y >leftDown.position.y) {
				cameraMove.ToDoor ();
				UISound.Door ();
				DoorOpen.isOpening = true;
				readyToStart = false;
				UILeftDown.SetActive (false);
				Camera.rotation = Quaternion.Euler (42.5f, 0, 0);
				UICoin.SetActive (false);
				UITop.SetActive (false);
			}
		}
		if (fromShop) {
			t -= Time.deltaTime;
			if (t < 0) {
				readyToStart = true;
				fromShop = false;
				t = 1f;
			}
		}
	}
}
