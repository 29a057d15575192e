/*
 * Mirror of BoxBomb for boxes on the other side. When the player first touches it, it hides the
 * box, spawns an explosion child rotated -90 degrees about z, and sets the same static game over
 * flags.
 */
using UnityEngine;

public class BoxBomb1 : MonoBehaviour
{

    public GameObject bomb;
    bool isBombed;
    MeshRenderer mr;
    BoxCollider bc;

    void Start()
    {
        mr = GetComponent<MeshRenderer>();
        bc = GetComponent<BoxCollider>();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player" && !isBombed)
        {
            mr.enabled = false;
            bc.enabled = false;

            GameObject explosion = Instantiate(bomb);
            explosion.transform.SetParent(transform);
            explosion.transform.localPosition = new Vector3(0, -0.55f, 0.44f);
            // The -90 rotation is the only difference from BoxBomb and points the explosion the
            // other way.
            explosion.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -90));

            transform.Find("GameObject").gameObject.SetActive(false);


            // Guards against a second explosion, since the collider is already disabled.
            isBombed = true;

            UIController.gameOver = true;
            CarJumpController.inGame = false;

            ClickToStart.carDown = false;
            if (UIMute1.soundMute == false)
            {
                UISound.bombS.Play();
            }
        }
    }

    void Update()
    {

    }
}
