/*
 * Gives the trail one of three materials at random when the object starts.
 */
using UnityEngine;

public class TrailColor : MonoBehaviour {

    public Material[] materials;
    
	void Start () {
        // The integer range 0 to 2 uses only the first three entries, so the array needs at least
        // three.
        GetComponent<TrailRenderer>().material = materials[Random.Range(0, 3)];

    }
	
	void Update () {
	
	}
}
