/*
 * Plays shared sound effects through static methods that any script can call. Start copies each
 * AudioSource set in the inspector into a matching static field. Each static method then plays its
 * clip unless UIMute1.soundMute is true. Calls made before any instance's Start has run have no
 * source to play.
 */
using UnityEngine;

public class UISound : MonoBehaviour {

    public AudioSource upSound;
    public AudioSource uiCoins;
    public AudioSource bomb;
    public AudioSource prizeLockOn;
    public AudioSource prizeOpen;
    public AudioSource door;
    public AudioSource shot;
    public AudioSource weaponPrize;
    public static AudioSource upS;
    public static AudioSource uiCoinsS;
    public static AudioSource bombS;
    public static AudioSource prizeLockOnS;
    public static AudioSource prizeOpenS;
    public static AudioSource doorS;
    public static AudioSource shotS;
    public static AudioSource weaponPrizeS;

    /// <summary>
    /// Every new instance's Start overwrites the statics, so the instance started last supplies the
    /// sounds.
    /// </summary>
    void Start () {
        upS = upSound;
        uiCoinsS = uiCoins;
        bombS = bomb;
        prizeLockOnS = prizeLockOn;
        prizeOpenS = prizeOpen;
        doorS = door;
        shotS = shot;
        weaponPrizeS = weaponPrize;
    }


    /// <summary>
    /// Called by the button scripts on release; it obeys the sound-effect mute, not the music mute.
    /// </summary>
    public static void Up()
    {
        if (!UIMute1.soundMute)
        {
            upS.Play();
        }

    }
    public static void GetUICoin()
    {
        if (!UIMute1.soundMute)
        {
            uiCoinsS.Play();
        }

    }
    public static void Bomb()
    {
        if (!UIMute1.soundMute)
        {
            bombS.Play();
        }
    }
    public static void PrizeLockOn()
    {
        if (!UIMute1.soundMute)
        {
            prizeLockOnS.Play();
        }
    }
    public static void PrizeOpen()
    {
        if (!UIMute1.soundMute)
        {
            prizeOpenS.Play();
        }
    }
    public static void Door()
    {
        if (!UIMute1.soundMute)
        {
            doorS.Play();
        }
    }

    public static void Shot()
    {
        if (!UIMute1.soundMute)
        {
            shotS.Play();
        }
    }
    public static void WeaponPrize()
    {
        if (!UIMute1.soundMute)
        {
            weaponPrizeS.Play();
        }
    }
}
