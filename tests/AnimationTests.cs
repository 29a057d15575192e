/*
 * Runs the small UI and scene animation components side by side on one shared clock. It checks
 * each one at set elapsed times of 0.3 s, 0.6 s and 1.2 s, built from frames of 0.03 s. The press
 * buttons are then driven by direct Down and Up calls instead of frames. The shared sound object
 * counts the Up clicks.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AnimationTests : Lay
{
    [Fact]
    public void EachUIAnimationBlinksSpinsGrowsPressesOrShrinks()
    {
        UISound sounds = Sounds();
        UIColorChange blink = Wired<UIColorChange>();
        // The sprites are named "0" to "3" after their index, so the blink asserts show which of
        // the four was set last.
        Sprite[] s = Sprites(4);
        blink.bb = s[0]; blink.bb1 = s[1]; blink.by = s[2]; blink.by1 = s[3];
        UIHands hands = Wired<UIHands>();
        UILine line = Add<UILine>();
        UIDownAndUp press = Add<UIDownAndUp>();
        UIDownAndUp1 press1 = Add<UIDownAndUp1>();
        Charactor character = Add<Charactor>();
        // Starts tilted 30° about z. At 0.6 s its y component is expected to match a 60° turn
        // about y.
        character.transform.rotation = Quaternion.Euler(0, 0, 30);
        Rotate rotate = Add<Rotate>();
        Coin coin = Add<Coin>();
        CoinWhite white = Add<CoinWhite>();
        // After 10 frames of 0.03 s, which is 0.3 s, the line is three quarters grown. It reaches
        // full height by 0.6 s.
        Frames(10, 0.03f);
        Assert.Equal(0.75f, line.transform.localScale.y, 3);
        Frames(10, 0.03f);
        Assert.Equal(0.1f, white.transform.localScale.x, 3);
        Assert.Equal(s[3], blink.selfIm.sprite);
        Assert.Equal(s[2], blink.childIm.sprite);
        Assert.True(hands.handC.enabled);
        Assert.False(hands.hand.enabled);
        Assert.Equal(1, line.transform.localScale.y);
        Assert.Equal(Quaternion.Euler(0, 60, 0).y, character.transform.rotation.y, 3);
        Assert.Equal(Quaternion.Euler(0, 0, 60).z, rotate.transform.rotation.z, 3);
        Assert.Equal(Quaternion.Euler(0, 0, 20).z, coin.transform.rotation.z, 3);
        Frames(20, 0.03f);
        Assert.Equal(s[1], blink.selfIm.sprite);
        Assert.True(hands.hand.enabled);
        // Assert.False on a UnityEngine object passes once the object is destroyed, so the white
        // coin must be gone by 1.2 s.
        Assert.False(white);

        // Holding down gives y 16 and 8, and releasing gives 23 and 12. Each of the two Up calls
        // plays the up sound once.
        press.Down();
        press1.Down();
        Assert.Equal(new Vector3(0, 16), press.transform.localPosition);
        Assert.Equal(new Vector3(0, 8), press1.transform.localPosition);
        press.Up();
        press1.Up();
        Assert.Equal(new Vector3(0, 23), press.transform.localPosition);
        Assert.Equal(new Vector3(0, 12), press1.transform.localPosition);
        Assert.Equal(2, sounds.upSound.playCount);
    }
}
