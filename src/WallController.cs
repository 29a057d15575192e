using UnityEngine;

public class WallController : MonoBehaviour {
    public Transform carT;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	    // Once the car is more than 60 units above this wall, the wall jumps 96 units up to reuse
	    // the segment.
	    if(carT.position.y - transform.position.y > 60)
        {
            transform.position += new Vector3(0, 96);
        }
	}
}
