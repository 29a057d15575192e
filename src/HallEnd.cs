/*
 * On the first Weapon-tagged hit, shows the UIdead panel. On any later hit, moves the camera to
 * the hall end, ends the game and hides the weapon. The coin UI is shown in both cases.
 */
using UnityEngine;

public class HallEnd : MonoBehaviour {

	public GameObject UIdead;
	public CameraMove cameraMove;
	public UIController uIController;
	public GameObject weapon;
	public GameObject uiCoin;

	bool isFirst=true;

	void Start () {
		
	}

	void Update () {
		
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag=="Weapon") {
			if (isFirst) {
				UIdead.SetActive (true);
				isFirst = false;
			} else {
				cameraMove.ToHallEnd (); 
				uIController.GameOver ();
				weapon.SetActive (false);
			}
			uiCoin.SetActive (true);
		}
	}
}
