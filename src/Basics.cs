using UnityEngine;
using DG.Tweening;

public class Basics : MonoBehaviour {

	public Transform cubeA;			// Assign in inspector
	public Transform cubeB;			// Assign in inspector
	
	void Start() 
	{
		// Initialize DOTween: no recycling, safe mode on, log errors only
		DOTween.Init(false, true, LogBehaviour.ErrorsOnly);
		
		// SetRelative makes the target an offset, so the cube moves by (-2,2,0) and back forever.
		cubeA.DOMove(new Vector3(-2,2,0), 1f).SetRelative().SetLoops(-1,LoopType.Yoyo);
		
		// Same motion as cubeA, built from a generic getter and setter.
		DOTween.To
				( ()=> cubeB.position         // get current position
					,  x=> cubeB.position = x    // set position
					, new Vector3(-2,2,0) // targte position 
					, 1f ) 				  // duration
					.SetRelative()
					.SetLoops(-1,LoopType.Yoyo);
	}
}
