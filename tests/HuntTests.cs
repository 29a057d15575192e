/*
 * Plays the shooting mode through the full scene from Scene0.Lay. The first tap opens the doors,
 * and later taps fire the weapon down three halls at z 0, 45 and 90, which are moved ahead as they
 * are used. ToTheDoor must run before Shoot or Miss, because it sets the field s and waits until
 * shooting is allowed. Miss makes the shot reach the hall end. That opens the continue panel the
 * first time and ends the round the second time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HuntTests : Lay
{
    Scene0 s;

    void ToTheDoor()
    {
        s = Scene0.Lay();
        Frames(5);
        Scene0.Tap();
        // 100 frames, which is 2 s, is long enough for the doors to open.
        Frames(100);
        Assert.True(ClickToShot.canShoot);
    }

    void Shoot(int frames = 60)
    {
        Scene0.Tap();
        Frames(frames);
    }

    // The next monster walks out of the weapon's line, and the weapon flies on to the hall end.
    void Miss()
    {
        // Destroyed halls are skipped by the h => h filter. First throws if no active monster lies
        // ahead of the weapon.
        Transform monster = s.hallCreator.halls.Where(h => h).Select(h => h.transform.Find("Points1/Monster"))
            .First(m => m.gameObject.activeInHierarchy && m.position.z > s.weapon.transform.position.z);
        monster.position += new Vector3(4, 0);
        Shoot(120);
    }

    [Fact]
    public void TapsOpenTheDoorAndShootMonstersDownRecycledHalls()
    {
        s = Scene0.Lay();
        Frames(5);
        Assert.False(ClickToShot.canShoot);
        Scene0.Tap();
        Assert.True(DoorOpen.isOpening);
        Assert.Equal(1, s.sounds.door.playCount);
        Frames(100);
        Assert.True(ClickToShot.canShoot);
        Assert.True(CameraHunt.toWeapon);
        // The two doors turn in opposite directions about y, so their y components have opposite
        // signs.
        Assert.NotEqual(Quaternion.identity.w, s.doors[0].transform.rotation.w);
        Assert.True(s.doors[0].transform.rotation.y * s.doors[1].transform.rotation.y < 0);

        Transform hall0 = s.hallCreator.halls[0].transform;
        // Each hall has two monster points. The first shot removes only the Points0 monster and
        // shows its Bomb sibling.
        GameObject[] first = { hall0.Find("Points0/Monster").gameObject, hall0.Find("Points1/Monster").gameObject };
        Shoot();
        Assert.False(s.weapon.isShotting);
        Assert.False(first[0].activeSelf);
        Assert.True(first[1].activeSelf);
        Assert.True(first[0].transform.parent.Find("Bomb").gameObject.activeSelf);
        Assert.Equal("1", Scene0.Shown(s.score));
        Assert.Equal(1, PlayerPrefs.GetInt("Top"));
        // The halls sit 45 apart, and the hall end sits one spacing past the last hall, at 135.
        Assert.Equal(new[] { 0f, 45, 90 }, s.hallCreator.halls.Select(h => h.transform.position.z));
        Assert.Equal(135, s.hallEnd.transform.position.z);

        Shoot();
        Assert.True(s.hallCreator.halls[1].transform.Find("Points0/Monster").gameObject.activeSelf);
        Shoot();
        Shoot();
        Assert.Equal("4", Scene0.Shown(s.score));
        Assert.Equal(4, PlayerPrefs.GetInt("Top"));
        // After four kills the first hall has moved to 135, past the others, and its old monster
        // objects are destroyed.
        Assert.Equal(new[] { 135f, 45, 90 }, s.hallCreator.halls.Select(h => h.transform.position.z));
        Assert.False(first[0]);
    }

    [Fact]
    public void TheFirstHallEndOffersAContinueAndTheSecondEndsTheRound()
    {
        ToTheDoor();
        // On the first miss, the continue panel opens instead of the results.
        Shoot();
        Miss();
        Assert.True(s.continuePanel.activeSelf);
        Assert.False(s.ui.canvas1.activeSelf);
        Assert.False(CameraHunt.toWeapon);
        s.continueWithCoin.ContinueWithCoin50();
        // After continuing, the second miss hides the weapon. The results wait 50 more frames,
        // then show the 150 starting coins less the 50-coin continue as 100. The top of 1 is shown
        // and reported to hunt.top.
        Shoot(120);
        Assert.False(s.weapon.gameObject.activeSelf);
        Assert.False(s.ui.canvas1.activeSelf);
        Frames(50);
        Assert.True(s.ui.canvas1.activeSelf);
        Assert.True(s.coin.gameObject.activeSelf);
        Assert.Equal("100", Scene0.Shown(s.coin1));
        Assert.True(s.top.gameObject.activeSelf);
        Assert.Equal("1", Scene0.Shown(s.top));
        Assert.True(s.ui.adsToCoin.activeSelf);
        Assert.True(s.ui.coinToCharacter.activeSelf);
        Assert.Equal((1L, "hunt.top"), Social.reported.Last());
        s.ads.ShowAd();
        Assert.Equal("150", Scene0.Shown(s.coin1));
        Assert.Equal(150, PlayerPrefs.GetInt("Coin"));
        Frames(30);
        // Thirty frames later the ui4T object has reached x 0.
        Assert.Equal(0, s.ui.ui4T.localPosition.x);
    }

    [Fact]
    public void TheResultsShowOnceARoundAndOfferNoCharacterBelow100Coins()
    {
        ToTheDoor();
        // 99 coins is one short of the 100 a character needs, so the coin-to-character button
        // stays hidden.
        PlayerPrefs.SetInt("Coin", 99);
        int reports = Social.reported.Count;
        s.ui.GameOver();
        Frames(60);
        Assert.True(s.ui.canvas1.activeSelf);
        Assert.False(s.ui.coinToCharacter.activeSelf);
        // A second GameOver in the same round must neither reopen the results nor report again.
        s.ui.canvas1.SetActive(false);
        s.ui.GameOver();
        Frames(60);
        Assert.False(s.ui.canvas1.activeSelf);
        Assert.Equal(reports + 1, Social.reported.Count);
    }

    [Fact]
    public void AContinueCostsFiftyCoinsOrAWatchedAdAndPutsTheWeaponBack()
    {
        ToTheDoor();
        Shoot();
        Vector3 stop = s.weapon.transform.position;
        Miss();
        Assert.True(s.continuePanel.activeSelf);
        Assert.True(s.continuePanel.transform.Find("AdContinue").gameObject.activeSelf);
        PlayerPrefs.SetInt("Coin", 49);
        // With 49 coins the continue is refused. The coins are kept, the panel stays open and the
        // weapon is still flying.
        s.continueWithCoin.ContinueWithCoin50();
        Assert.Equal(49, PlayerPrefs.GetInt("Coin"));
        Assert.True(s.continuePanel.activeSelf);
        Assert.True(s.weapon.isShotting);

        PlayerPrefs.SetInt("Coin", 50);
        s.continueWithCoin.ContinueWithCoin50();
        Assert.Equal(0, PlayerPrefs.GetInt("Coin"));
        Assert.False(s.continuePanel.activeSelf);
        // A paid continue takes all 50 coins and puts the weapon back where it stopped after the
        // first shot.
        Assert.Equal(stop, s.weapon.transform.position);
        Assert.True(ClickToShot.canShoot);

        // The ad pref set to 1 switches the panel to its NoAdContinue choice. ShowAd1 then
        // continues without touching coins and resets the same flags as a paid continue.
        PlayerPrefs.SetInt("ad", 1);
        s.continuePanel.SetActive(true);
        Assert.True(s.continuePanel.transform.Find("NoAdContinue").gameObject.activeSelf);
        ClickToShot.canShoot = false;
        s.weapon.isShotting = true;
        s.ads.ShowAd1();
        Assert.Equal(0, PlayerPrefs.GetInt("Coin"));
        Assert.False(s.continuePanel.activeSelf);
        Assert.False(s.weapon.isShotting);
        Assert.True(ClickToShot.canShoot);
    }
}
