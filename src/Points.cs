using UnityEngine;

public class Points : MonoBehaviour {

	void Start ()
	{
		int temp = Random.Range (-1, 2);
		transform.position+=new Vector3(0,0,temp*3);
	}

	void Update()
	{
		
	}
}
