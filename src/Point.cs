/*
 * Any trigger entry advances the shared Move waypoint index by one.
 */
using UnityEngine;

public class Point : MonoBehaviour {

	void Start () {
		
	}

	void Update () {
		
	}

	void OnTriggerEnter (Collider other)
	{
		Move.Add ();
	}
}
