/*
 * Moves the object along its local x at 2 units per second and destroys it once its local x passes
 * 11.5.
 */
using UnityEngine;

public class Line : MonoBehaviour {
    
	void Start () {
	
	}
	
	
	void Update () {
        transform.Translate(Vector3.right * Time.deltaTime * 2f);

        if (transform.localPosition.x > 11.5f)
        {
            Destroy(gameObject);
        }
		
	}
}
