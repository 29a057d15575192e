/*
 * Slides the object back and forth along its local z axis on a four-second cycle. It moves back
 * toward -2.34 while t is below 0 and forward toward 0 while t is above 0, at 7 units per second.
 */
using UnityEngine;

public class BoxMoveAhead : MonoBehaviour {

    public float t = 0f;

	void Start () {
	
	}
	

	void Update () {
        t -= Time.deltaTime;

        // t runs from 2 down to -2 and then wraps. Since t starts at 0, the first half-cycle moves
        // backward.
        if (t < -2f)
        {
            t = 2;
        }

        if (t < 0)
        {
            if (transform.localPosition.z > -2.34f)
            {
                transform.Translate(7 * Vector3.back * Time.deltaTime);
            }
        }

        if (t > 0)
        {
            if (transform.localPosition.z < 0)
            {
                transform.Translate(7 * Vector3.forward * Time.deltaTime);
            }
        }

        // Translate can overshoot in one frame, so z is clamped back to 0.
        if (transform.localPosition.z > 0)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0);
        }
    }
}
