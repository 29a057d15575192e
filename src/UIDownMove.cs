using UnityEngine;

public class UIDownMove : MonoBehaviour
{
    public Transform leftDown;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void LeftDownUp()
    {
        // Moves the panel 10000 units up to take it off screen; LeftDownBack undoes the move, so
        // calls must be paired.
        leftDown.position += new Vector3(0f, 10000);
    }

    public void LeftDownBack()
    {
        leftDown.position -= new Vector3(0f, 10000);
    }
}
