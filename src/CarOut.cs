/*
 * When the player enters this trigger, ends the run by clearing the shared static flags and plays
 * the bomb sound unless muted. Unlike the bomb boxes, it also resets ClickToStart.Started.
 */
using UnityEngine;

public class CarOut : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.tag=="Player")
        {
            UIController.gameOver = true;
            ClickToStart.Started = false;
            CarJumpController.inGame = false;
            ClickToStart.carDown = false;
            
            if(UIMute1.soundMute==false)
            {
                UISound.bombS.Play();
            }
        }
    }
}
