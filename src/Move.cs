/*
 * Walks toward the waypoint at the static index, wrapped with modulo, which Point triggers advance
 * for every Move at once.
 */
using UnityEngine;

public class Move : MonoBehaviour {

	public Transform[] obj;
	public int speed = 10;

	static int i = 0;

	void Start ()
	{
		i = 0;
	}

	void Update () {
		transform.LookAt (obj [i % obj.Length]);
		transform.Translate (Vector3.forward * Time.deltaTime* speed);
	}
	public static void Add()
	{
		i++;
	}
}
