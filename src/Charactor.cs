/*
 * Spins the object about its vertical axis at 100 degrees per second and resets it to no rotation
 * each time it is enabled.
 */
using UnityEngine;

public class Charactor : MonoBehaviour {


	
	void Start () {
		
	}

	private void OnEnable()
	{
		transform.rotation = Quaternion.identity;
	}

	
	void Update () {
		transform.Rotate(0, Time.deltaTime * 100f, 0);
	}
}
