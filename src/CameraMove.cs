/*
 * Glides the camera to one of seven inspector-placed points. Each To… method sets a mode number
 * and a target transform, and Update eases toward that target every frame. Most modes also ease
 * the rotation to a fixed angle, while the restart and door modes move position only. The first
 * time the camera dips below height 1.5, it stops gliding, turns on CameraHunt following and
 * enables shooting through ClickToShot.
 */
using UnityEngine;
using DG.Tweening;

public class CameraMove : MonoBehaviour {

	public Transform CameraPointHallEnd;
	public Transform CameraPointPrize;
	public Transform CameraPointReStart;
	public Transform CameraPointDoor;
	public Transform CameraPointShop;
	public Transform CameraPointStart;

	Transform p;
	/// <summary>
	/// Values 3 to 7 follow the same pattern for restart, door, shop, start and prize-to-restart,
	/// each paired with the point stored in p.
	/// </summary>
	int toWhich=0;//0 no move,1 to hallend,2 to prize  
	bool ready=true;

	void Start () {
		
	}

	void Update ()
	{
		switch (toWhich) {
		case 0:
			{
				break;
			}
		case 1:
			{
				// Each frame closes 5 × deltaTime of the remaining gap, about 8% at 60 fps, so the
				// camera slows as it nears the point rather than landing exactly on it.
				transform.position = Vector3.Lerp (transform.position, p.position, 5 * Time.deltaTime);
				transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.Euler(7.4f,0 ,0), 2 * Time.deltaTime); 
				break;
			}
		case 2:
			{
				transform.position = Vector3.Lerp (transform.position, p.position, 5 * Time.deltaTime);
				transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.Euler(0,-36 ,0), 5 * Time.deltaTime); 
				break;
			}
		case 3:
			{
				transform.position = Vector3.Lerp (transform.position, p.position, 3 * Time.deltaTime);
				break;
			}
		case 4:
			{
				transform.position = Vector3.Lerp (transform.position, p.position, 3 * Time.deltaTime);
				break;
			}
		case 5:
			{
				transform.position = Vector3.Lerp (transform.position, p.position, 5 * Time.deltaTime);
				transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.Euler(25.44f,120.4f,0), 5 * Time.deltaTime); 
				break;
			}
		case 6:
			{
				transform.position = Vector3.Lerp (transform.position, p.position, 5 * Time.deltaTime);
				transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.Euler(42.5f,0 ,0), 5 * Time.deltaTime); 
				break;
			}
		case 7:
			{
				transform.position = Vector3.Lerp (transform.position, p.position, 3 * Time.deltaTime);
				transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.Euler(7.4f,0 ,0), 5 * Time.deltaTime); 
				break;
			}	
		}
		// ready starts true and is cleared here, so this handover runs only once for this
		// component.
		if (ready) {
			if (transform.position.y < 1.5f) {
				toWhich = 0;
				CameraHunt.toWeapon = true;
				ClickToShot.canShoot = true;
				ready = false;
			}
		}
	}

	public void ToHallEnd()
	{
		toWhich = 1;
		p = CameraPointHallEnd;
	}
	public void ToPrize()
	{
		toWhich = 2;
		p = CameraPointPrize;
	}
	public void ToReStart()
	{
		toWhich = 3;
		p = CameraPointReStart;
	}
	public void ToDoor()
	{
		toWhich = 4;
		p = CameraPointDoor;
	}
	public void ToShop()
	{
		toWhich = 5;
		p = CameraPointShop;
	}
	public void ToStart()
	{
		toWhich = 6;
		p = CameraPointStart;
	}
	public void PrizeToStart()
	{
		toWhich = 7;
		p = CameraPointReStart;
	}
}
