using UnityEngine;
using DG.Tweening;

public class Sequences : MonoBehaviour {

	public Transform target;
	
	void Start() {
		// Create a new Sequence.
		Sequence mySequence = DOTween.Sequence();
		// Add a movement tween at the beginning
		mySequence.Append(target.DOMoveY(2, 1));
		// Join a rotation tween so it runs together with the previous one
		mySequence.Join(target.DORotate(new Vector3(0,135,0), 1));
		// Add a scale tween as soon as all the previous ones end
		mySequence.Append(target.DOScaleY(0.2f, 1));
		// Inserted at time 0 and spanning the full 2-second duration, so the X move runs under all
		// other tweens.
		mySequence.Insert(0, target.DOMoveX(4, mySequence.Duration()).SetRelative());
		// Four yoyo loops: forward, back, forward, back.
		mySequence.SetLoops(4,LoopType.Yoyo);
	}
}
