/*
 * Spins the object about its z axis at 100 degrees per second, independent of frame rate.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {
    
	void Start () {
	
	}
	
	
	void Update () {
        transform.Rotate(0, 0, Time.deltaTime * 100);
    }
}
