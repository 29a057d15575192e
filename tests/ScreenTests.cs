/*
 * Checks the layout pass that fits the UI to the screen's shape. The Lay helper wires a
 * UIController and four layout components, adds a GameScreen and puts every tracked transform at
 * (5, 100). It then resets the orientation and runs one frame. Each test only sets Screen.width
 * and height, calls it, and compares positions and scales against that shared start. A 1125 by
 * 2436 screen moves and rescales the elements. On a 1080 by 1920 screen everything but ui4T stays
 * put. The overlay part checks which canvas the portrait setting enables.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : Lay
{
    static void Lay(out UIController ui, out UIIpnoneX x, out UIIphoneX1 x1, out UIIphoneX2 x2, out UIIphoneXN xn)
    {
        ui = Wired<UIController>();
        x = Wired<UIIpnoneX>();
        x1 = Wired<UIIphoneX1>();
        x2 = Wired<UIIphoneX2>();
        xn = Wired<UIIphoneXN>();
        Add<GameScreen>();
        // Every listed transform starts at the same position, so any that the layout moves stands
        // out.
        foreach (Transform t in new[] { x.score, x.leftDown, x1.back, x1.add, x1.packageDown, x2.coin, xn.yellow, x.shopLeft, x.prize100g, ui.ui4T })
            t.localPosition = new Vector3(5, 100);
        // Orientation is reset to AutoRotation so the Portrait checks show that the layout code
        // set it.
        Screen.orientation = ScreenOrientation.AutoRotation;
        Frames(1);
    }

    [Fact]
    public void ATallScreenLocksPortraitAndMovesTheNamedElements()
    {
        Screen.width = 1125;
        Screen.height = 2436;
        Lay(out UIController ui, out UIIpnoneX x, out UIIphoneX1 x1, out UIIphoneX2 x2, out UIIphoneXN xn);
        Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
        // On the tall screen ui4T and leftDown rise by 55 to y 155, back drops to 80, and score
        // and coin drop to 10.
        Assert.Equal(new Vector3(1000, 155), ui.ui4T.localPosition);
        Assert.Equal(new Vector3(5, 10), x.score.localPosition);
        Assert.Equal(new Vector3(5, 155), x.leftDown.localPosition);
        Assert.Equal(0.9f, x.shopLeft.localScale.x, 4);
        Assert.Equal(Vector3.one * 0.5f, x.prize100g.localScale);
        Assert.Equal(new Vector3(5, 80), x1.back.localPosition);
        Assert.Equal(new Vector3(0.24f, 0.24f), x1.add.localScale);
        Assert.Equal(new Vector3(-5.4f, -53.4f), x1.packageDown.localPosition);
        Assert.Equal(new Vector3(5, 10), x2.coin.localPosition);
        Assert.Equal(new Vector3(0.4f, 0.4f), xn.yellow.localScale);

        IPhoneXOverlay overlay = Add<IPhoneXOverlay>();
        overlay.portraitOvelay = true;
        IPhoneXOverlayPortraitComponent portrait = Add<IPhoneXOverlayPortraitComponent>();
        IPhoneXOverlayLandscapeComponent landscape = Add<IPhoneXOverlayLandscapeComponent>();
        // Both overlay components share one manager with portraitOvelay set, so after a frame only
        // the portrait canvas is enabled.
        portrait.overlayManager = landscape.overlayManager = overlay;
        portrait.canvas = Add<Canvas>();
        landscape.canvas = Add<Canvas>();
        Frames(1);
        Assert.True(portrait.canvas.enabled);
        Assert.False(landscape.canvas.enabled);
    }

    [Fact]
    public void APlainScreenKeepsItsLayoutAndAWideOneIsLockedToPortrait()
    {
        Screen.width = 1080;
        Screen.height = 1920;
        Lay(out UIController ui, out UIIpnoneX x, out UIIphoneX1 x1, out UIIphoneX2 x2, out UIIphoneXN xn);
        Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
        // Here only ui4T's x changes, to 1000. Its y and the other transforms keep their start
        // values.
        Assert.Equal(new Vector3(1000, 100), ui.ui4T.localPosition);
        Assert.Equal(new Vector3(5, 100), x.score.localPosition);
        Assert.Equal(new Vector3(5, 100), x1.back.localPosition);
        Assert.Equal(Vector3.one, xn.yellow.localScale);

        // A 1024 by 768 screen is wider than tall, and orientation stays at AutoRotation after a
        // new GameScreen runs a frame.
        Screen.width = 1024;
        Screen.height = 768;
        Screen.orientation = ScreenOrientation.AutoRotation;
        Add<GameScreen>();
        Frames(1);
        Assert.Equal(ScreenOrientation.AutoRotation, Screen.orientation);
    }
}
