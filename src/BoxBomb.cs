/*
 * Ends the run when the player touches this box. It hides the box, attaches a rotated explosion as
 * a child, and clears the static flags that drive the car and UI. The bomb sound plays unless
 * muted.
 */
using UnityEngine;

public class BoxBomb : MonoBehaviour {

    public GameObject bomb;
    bool isBombed;
    MeshRenderer mr;
    BoxCollider bc;

	void Start () {
        mr = GetComponent<MeshRenderer>();
        bc = GetComponent<BoxCollider>();
	}

    void OnTriggerEnter(Collider other)
    {
        // isBombed makes the explosion happen once, even if further trigger events arrive.
        if(other.gameObject.tag=="Player" && !isBombed)
        {
            mr.enabled = false;
            bc.enabled=false;

            GameObject explosion = Instantiate(bomb);
            explosion.transform.SetParent(transform);
            explosion.transform.localPosition = new Vector3(0, -0.55f, 0.44f);
            // A 90-degree z rotation orients the explosion, which BoxBomb1 mirrors with -90.
            explosion.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));

            // Hides the child named "GameObject". Find returns null if it is absent, which would
            // throw here.
            transform.Find("GameObject").gameObject.SetActive(false);


            isBombed = true;

            // These static flags are shared with the UI, jump and start scripts, so the game over
            // state is visible everywhere at once.
            UIController.gameOver = true;
            CarJumpController.inGame = false;

            ClickToStart.carDown = false;
            if(UIMute1.soundMute==false)
            {
                UISound.bombS.Play();
            }
        }
    }

    void Update () {
        
    }
}
