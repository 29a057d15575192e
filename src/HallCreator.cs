/*
 * Builds the corridor as a ring of three segment slots, each segment placed 45 units along Z after
 * the last. Start places the first-segment prefab at Z 0 and one regular segment at 45. Each
 * CreateHall destroys whatever occupies the next slot in the cycle 0, 1, 2, 0, spawns a new
 * segment 45 further on and moves hallEnd forward by 45.
 */
using UnityEngine;
using DG.Tweening;

public class HallCreator : MonoBehaviour {

	public GameObject hall;
	public GameObject hall0;
	public int hallNumber=0;
	public Transform hallEnd;
	int hallZ=0;
	public GameObject[] halls=new GameObject[3];

	void Start ()
	{
		halls [hallNumber] = Instantiate (hall0);
		halls [hallNumber].transform.position = new Vector3 (0, 0, hallZ);
		hallZ = hallZ + 45;
		hallNumber = (hallNumber + 1) % 3;
		CreateHall ();
	}

	void Update () {
		
	}

	public void CreateHall()
	{
		Destroy (halls [hallNumber]);
		halls [hallNumber] = Instantiate (hall);
		halls [hallNumber].transform.position = new Vector3 (0, 0, hallZ);
		hallZ = hallZ + 45;
		hallNumber = (hallNumber + 1) % 3;
		hallEnd.position += new Vector3 (0, 0, 45);
	}


}
