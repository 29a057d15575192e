using UnityEngine;

public class Charactor : MonoBehaviour {


	
	void Start () {
		
	}

	private void OnEnable()
	{
		transform.rotation = new Quaternion (0, 0, 0, 0);
	}

	
	void Update () {
		transform.Rotate(0, Time.deltaTime * 100f, 0);
	}
}
