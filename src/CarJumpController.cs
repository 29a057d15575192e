/*
 * Moves the car and makes it hop between two walls. While the static inGame flag and
 * ClickToStart.carDown are both set, it drifts the car each frame, and each press flips the side,
 * snapping the car 7 units up to x plus or minus 5.2 with a matching rotation.
 */
using UnityEngine;

public class CarJumpController : MonoBehaviour
{

    public Transform car;
    bool isJumping;
    bool toLeft;

    /// <summary>
    /// Static so that the crash, out-of-bounds and continue scripts can stop or resume the car.
    /// Start resets it for each scene load.
    /// </summary>
    public static bool inGame = true;

    bool uiDisappear;

    public Transform leftDown;


	// Use this for initialization
	void Start () {
        inGame = true;

        uiDisappear = false;
    }
	
	// Update is called once per frame
	void Update ()
    {        

        if (inGame && ClickToStart.carDown)
        {

            // Releasing the button clears isJumping, so holding it down gives only one jump.
            if (Input.GetMouseButtonUp(0))
            {
                isJumping = false;
               
            }

            if (Input.GetMouseButtonDown(0) && isJumping == false)
            {
                isJumping = true;

                // Example: on the left at y=10, a press sets toLeft and places the car at (5.2,
                // 17). The next press returns it to (-5.2, 24).
                toLeft = !toLeft;

                UISound.Up();

                if (toLeft)
                {
                    car.rotation = Quaternion.Euler(new Vector3(-90, 90));

                    // The two-argument Vector3 also resets z to 0.
                    car.position = new Vector3(5.2f, car.position.y + 7);
                }
                else
                {
                    car.rotation = Quaternion.Euler(new Vector3(-90, -90));
                    
                    car.position = new Vector3(-5.2f, car.position.y + 7);
                }

                
            }

            // Runs every frame of a run, not only after a jump. Translate works in the car's local
            // space, so the rotation set above decides the world direction.
            car.Translate( new Vector3 (0,0,-4) *Time.deltaTime);
        }

       
	}

    /// <summary>
    /// Same jump as the mouse path, but nothing here clears isJumping. Only a mouse release in
    /// Update re-arms it.
    /// </summary>
    public void Jump()
    {
        if (isJumping == false)
        {
            isJumping = true;

            toLeft = !toLeft;

            UISound.Up();

            if (toLeft)
            {
                car.rotation = Quaternion.Euler(new Vector3(-90, 90));

                car.position = new Vector3(5.2f, car.position.y + 7);
            }
            else
            {
                car.rotation = Quaternion.Euler(new Vector3(-90, -90));

                car.position = new Vector3(-5.2f, car.position.y + 7);
            }


        }
    }

}
