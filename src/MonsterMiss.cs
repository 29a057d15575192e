/*
 * Activates one of the three monster variants at random; any trigger entry stops CameraHunt
 * following.
 */
using UnityEngine;

public class MonsterMiss : MonoBehaviour {

	public GameObject[] monsters=new GameObject[3];

	void Start () {
		monsters [Random.Range (0, 3)].SetActive (true);
	}
	
	void Update () {
		
	}

	void OnTriggerEnter (Collider other)
	{
		CameraHunt.toWeapon = false;
	}
}
