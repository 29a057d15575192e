/*
 * Activates one of three skins; integer Random.Range(0, 3) yields 0, 1 or 2.
 */
using UnityEngine;
using DG.Tweening;

public class MonsterSkin : MonoBehaviour {

	public GameObject[] skins=new GameObject[3];
	
	void Start () {
		skins [Random.Range (0, 3)].SetActive (true);
	}
	
	void Update () {
		
		
	}

}
