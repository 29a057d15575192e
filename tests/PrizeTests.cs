/*
 * Walks the prize flow. A random weapon out of 42 is won, the box opens on a timed sequence with
 * sounds, and the win can be made the current character. Then a box shrinks away. A coin purchase
 * shows one random character from three groups, which can be saved or swapped for one more prize.
 * Wired(false) starts every GameObject field inactive, so the checks show which ones the code
 * turns on.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PrizeTests : Lay
{
    [Fact]
    public void APrizeWeaponIsWonTheBoxOpensAndAWonCharacterCanBeSaved()
    {
        UISound sounds = Sounds();
        PrizeController prize = Wired<PrizeController>(false);
        prize.weapon = Gos(42);
        BoxOpen lid = Add<BoxOpen>();
        WeaponPrizeUp up = Add<WeaponPrizeUp>();
        up.enabled = false;
        up.transform.rotation = Quaternion.Euler(-90, 0, 0);
        Frames(1);
        prize.GetWeapon();
        lid.Open();
        up.enabled = true;
        int won = System.Array.FindIndex(prize.weapon, w => w.activeSelf);
        // An index above 33 shows the yellow light, and any other index shows the blue one. The
        // win is saved as the pref named after its index, set to 1.
        Assert.InRange(won, 3, 41);
        Assert.Equal(1, PlayerPrefs.GetInt(won.ToString()));
        Assert.Equal(won > 33, prize.yellowLight.activeSelf);
        Assert.Equal(won <= 33, prize.blueLight.activeSelf);
        Assert.True(prize.weaponContain.activeSelf);
        // At 0.4 s only the lock-on sound has played. By 1.2 s the open and weapon sounds have
        // played, the lid has turned and the weapon has risen to about 1.2.
        Frames(20);
        Assert.Equal(1, sounds.prizeLockOn.playCount);
        Assert.Equal(0, sounds.prizeOpen.playCount);
        Assert.False(prize.prizeGo.activeSelf);
        Frames(40);
        Assert.Equal(1, sounds.prizeOpen.playCount);
        Assert.True(lid.transform.localRotation.x < -0.3f);
        Assert.Equal(1, sounds.weaponPrize.playCount);
        Assert.InRange(up.transform.localPosition.y, 1.2f, 1.25f);
        Assert.True(prize.prizeGo.activeSelf);
        // Using the weapon stores its index as CharactorNumber and resets CharactorABC to 0,
        // whatever it held.
        PlayerPrefs.SetInt("CharactorABC", 6);
        prize.UseThisWeapon();
        Assert.Equal(won, PlayerPrefs.GetInt("CharactorNumber"));
        Assert.Equal(0, PlayerPrefs.GetInt("CharactorABC"));

        ToSmall box = Add<ToSmall>();
        ToSmall.startToSmall = true;
        // Shrinking plays the open sound again. At 36 frames the scale is about 0.5, and 20 frames
        // later the box is destroyed.
        Frames(36);
        Assert.Equal(2, sounds.prizeOpen.playCount);
        Assert.InRange(box.transform.localScale.x, 0.45f, 0.55f);
        Assert.True(box);
        Frames(20);
        Assert.False(box);

        CoinCharacterController coin = Wired<CoinCharacterController>(false);
        coin.characterA = Gos(3);
        coin.characterB = Gos(4);
        coin.characterC = Gos(2);
        // The marker's adContinue starts inactive, so the check after OneMorePrize shows that a
        // prize was made from the prefab.
        CanvasContinue marker = coin.prize.AddComponent<CanvasContinue>();
        marker.adContinue = Go("prize made", false);
        marker.noADContinue = Go("no ad");
        coin.prize.SetActive(true);
        Engine.Prefab(coin.prize);
        Frames(1);
        coin.GetCharacter();
        GameObject[] all = coin.characterA.Concat(coin.characterB).Concat(coin.characterC).ToArray();
        // Exactly one of the nine characters shows. It is reparented to the container at its
        // origin and grows from 0.3 to 1.2 over 13 frames.
        GameObject shown = all.Single(c => c.activeSelf);
        Assert.Equal(coin.charactorContain, shown.transform.parent);
        Assert.Equal(Vector3.zero, shown.transform.localPosition);
        Assert.Equal(0.3f, shown.transform.localScale.x, 3);
        Frames(13);
        Assert.Equal(1.2f, shown.transform.localScale.x, 3);
        PlayerPrefs.SetInt("CharactorABC", 5);
        coin.SaveCharactorNumber();
        int number = PlayerPrefs.GetInt("CharactorNumber");
        Assert.Equal(0, PlayerPrefs.GetInt("CharactorABC"));
        // The saved number indexes the A, B, C list joined in that order, whose groups start at 0,
        // 3 and 7.
        Assert.Same(shown, all[number]);
        Assert.Equal(1, PlayerPrefs.GetInt(number.ToString()));

        coin.Go.SetActive(true);
        coin.OneMorePrize();
        Assert.False(shown.activeSelf);
        Assert.False(coin.Go.activeSelf);
        Assert.True(coin.use100.activeSelf);
        Assert.True(marker.adContinue.activeSelf);
    }
}
