/*
 * Resumes a finished run, either for 50 stored coins or for free. Both paths put the weapon back
 * at its stored position, reset the shared static flags, hide the continue and coin panels, and
 * allow shooting again.
 */
using UnityEngine;

public class ContinueWithCoin : MonoBehaviour
{
    public Transform weapon;
    public WeaponContain weaponContain;
    public GameObject UIContinue,UICoin;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ContinueWithCoin50()
    {
        int currentCoin = PlayerPrefs.GetInt("Coin");

        // Example: 120 coins becomes 70. With 49 coins nothing changes and the panels stay open.
        if (currentCoin >= 50)
        {
            PlayerPrefs.SetInt("Coin", currentCoin - 50);
            ClickToStart.Started = false;
            CarJumpController.inGame = true;
            // Restores the weapon to the position saved in weaponContain before the run continues.
            weapon.position = weaponContain.weaponPosition;
            weaponContain.isShotting = false;
            CameraHunt.toWeapon = true;

            UIContinue.SetActive(false);
            UICoin.SetActive(false);

            ClickToShot.canShoot = true;
        }
    }

    /// <summary>
    /// Same reset as ContinueWithCoin50 without the coin check or deduction.
    /// </summary>
    public void ContinueFree()
    {
        ClickToStart.Started = false;
        CarJumpController.inGame = true;
        weapon.position = weaponContain.weaponPosition;
        weaponContain.isShotting = false;
        CameraHunt.toWeapon = true;

        UIContinue.SetActive(false);
        UICoin.SetActive(false);

        ClickToShot.canShoot = true;

    }
}
