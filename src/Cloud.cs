/*
 * Gives each cloud a random size, moves it right at 10 units per second and destroys it past local
 * x 300.
 */
using UnityEngine;

public class Cloud : MonoBehaviour
{
    void Start()
    {
        transform.localScale = new Vector3(Random.Range(1f,2f) * 47, Random.Range(0.5f, 1.5f) * 24, Random.Range(0.5f, 1.5f) * 24);
    }

    void Update()
    {
        transform.Translate(10 * Vector3.right * Time.deltaTime);
        if (transform.localPosition.x > 300)
        {
            Destroy(gameObject);
        }
    }
}
