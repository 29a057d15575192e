/*
 * Emits Line objects as children of this spawner, one at Start and then one each second. The
 * spawner is destroyed when the player touches it.
 */
using UnityEngine;

public class LineCreator : MonoBehaviour {
    public GameObject line;

    public bool blueTgreenF;

    float t = 1f;
    void Start ()
    {
        // Only the green variant moves to the stored best height. For example, Top 7 places it at
        // y 70, and 0 or a missing key leaves it unmoved.
        if (blueTgreenF==false)
        {
            if(PlayerPrefs.GetInt("Top")>0)
            {
                transform.position = new Vector3(transform.position.x, PlayerPrefs.GetInt("Top") * 10);
            }
        }

        GameObject newLine = Instantiate(line);
        newLine.transform.SetParent(transform);
        newLine.transform.localPosition = new Vector3(0, 0);
    }
	
	
	void Update ()
    {
        t -= Time.deltaTime;

        if (t < 0)
        {
            GameObject newLine = Instantiate(line);
            newLine.transform.SetParent(transform);
            newLine.transform.localPosition = new Vector3(0, 0);


            // Resetting to 1 keeps the one-second interval. Any frame-time overshoot below 0 is
            // discarded.
            t = 1;
        }
        
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            Destroy(gameObject);
        }
    }
}
