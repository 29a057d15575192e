/*
 * Shrinks this object from scale 0.7 at one unit per second and destroys it after about 0.7
 * seconds.
 */
using UnityEngine;

public class CoinWhite : MonoBehaviour
{

	float s = 0.7f;
    void Start()
    {
        
    }

    void Update()
    {
		s -= Time.deltaTime;
		transform.localScale = new Vector3(s,s,s);
		if (s <= 0)
		{
			Destroy(gameObject);
		}
	}
}
