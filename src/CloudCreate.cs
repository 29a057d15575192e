/*
 * Fills this object's local space with cloud clones in three height bands. Start lays out four
 * columns at once, and Update adds one more column every 14 seconds in the leftmost x range. Each
 * column is three clones of the cloud prefab, parented to this transform.
 */
using UnityEngine;

public class CloudCreate : MonoBehaviour
{

	public GameObject cloud;

	/// <summary>
	/// Seconds left until the next column. Starting at 14 means the first timed spawn comes 14
	/// seconds after load.
	/// </summary>
	float t = 14;


    void Start()
    {
		CreateCloud3(0);
		CreateCloud3(140);
		CreateCloud3(280);
		CreateCloud3(420);
	}


    void Update()
    {

		t -= Time.deltaTime;
		if (t < 0)
		{
			t = 14;
			GameObject c1 = Instantiate(cloud);
			c1.transform.SetParent(transform);
			c1.transform.localPosition = new Vector3(Random.Range(-350, -250), Random.Range(-50, 10), Random.Range(-270, -200));

			GameObject c2 = Instantiate(cloud);
			c2.transform.SetParent(transform);
			c2.transform.localPosition = new Vector3(Random.Range(-350, -250), Random.Range(-150, -70), Random.Range(-270, -200));

			GameObject c3 = Instantiate(cloud);
			c3.transform.SetParent(transform);
			c3.transform.localPosition = new Vector3(Random.Range(-350, -250), Random.Range(-250, -170), Random.Range(-270, -200));
		}
	}

	/// <summary>
	/// Integer Random.Range excludes its max, so with addX 420 the x position falls in 70..169.
	/// </summary>
	void CreateCloud3(int addX)
	{
			GameObject c1 = Instantiate(cloud);
			c1.transform.SetParent(transform);
			c1.transform.localPosition = new Vector3(Random.Range(-350, -250)+addX, Random.Range(-50, 10), Random.Range(-270, -200));

			GameObject c2 = Instantiate(cloud);
			c2.transform.SetParent(transform);
			c2.transform.localPosition = new Vector3(Random.Range(-350, -250)+addX, Random.Range(-150, -70), Random.Range(-270, -200));

			GameObject c3 = Instantiate(cloud);
			c3.transform.SetParent(transform);
			c3.transform.localPosition = new Vector3(Random.Range(-350, -250)+addX, Random.Range(-250, -170), Random.Range(-270, -200));
	}
}
