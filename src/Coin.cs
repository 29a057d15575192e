/*
 * Spins this object one degree about its local z axis every frame.
 */
using UnityEngine;

public class Coin : MonoBehaviour
{

    void Start()
    {
        
    }

    void Update()
    {
        transform.Rotate(new Vector3(0,0,1));
    }
}
