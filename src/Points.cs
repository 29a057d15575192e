/*
 * At start, shifts this object along Z by -3, 0 or 3, chosen at random.
 */
using UnityEngine;

public class Points : MonoBehaviour {

	void Start ()
	{
		transform.position+=new Vector3(0,0,Random.Range (-1, 2)*3);
	}

	void Update()
	{
		
	}
}
