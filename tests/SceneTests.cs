/*
 * Drives the intro, the scene changes and the camera through whole runs of frames, then checks
 * what the player would see. Each test builds its objects with the base class helpers and wires
 * their fields by hand. It then advances frames and checks object state, static flags or the
 * active scene's build index. The first test carries its state through three phases: a load of
 * scene 1, then scene 2, then a restart back to 0. Its steps hold only in that order. Static flags
 * such as UIController.gameOver are set directly to choose a branch, and are checked again after
 * the scene changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SceneTests : Lay
{
    [Fact]
    public void TheIntroFadesAndButtonsLoadScenesAndMoveTheCamera()
    {
        ZZZTest intro = Add<ZZZTest>();
        intro.canvas = Go("canvas");
        intro.blueBack = Add<Image>();
        intro.uIDownMove = Add<UIDownMove>();
        // leftDown gets its own object so that its position can be read while the intro slides it.
        intro.uIDownMove.leftDown = Go("leftDown").transform;
        Frames(1);
        // After one frame leftDown sits at y 10000, and by frame 51 it is back at 0.
        Assert.Equal(10000, intro.uIDownMove.leftDown.position.y);
        Frames(35);
        Assert.True(intro.canvas.activeSelf);
        // The canvas is still shown at frame 36 and hidden by frame 51, so the fade ends between
        // those two checks.
        Frames(15);
        Assert.False(intro.canvas.activeSelf);
        Assert.Equal(0, intro.blueBack.color.a);
        Assert.Equal(0, intro.uIDownMove.leftDown.position.y);

        intro.ToCharactorScene();
        Frames(1);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        // The intro is replaced after the load by a fresh one wired the same way, except that its
        // canvas starts inactive.
        intro = Add<ZZZTest>();
        intro.canvas = Go("canvas", false);
        intro.blueBack = Add<Image>();
        intro.uIDownMove = Add<UIDownMove>();
        intro.uIDownMove.leftDown = Go("leftDown").transform;
        Frames(1);
        intro.ToPrizeScene();
        Frames(1);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        // Unity's bool conversion is false for a destroyed object, so this checks that the intro
        // went away with the change to scene 2.
        Assert.False(intro);

        Scene0 s = Scene0.Lay();
        Frames(60);
        ZZZTest restart = Add<ZZZTest>();
        restart.canvas = Go("canvas", false);
        restart.blueBack = Add<Image>();
        restart.uIDownMove = Add<UIDownMove>();
        restart.uIDownMove.leftDown = Go("leftDown").transform;
        Frames(60);
        // Setting gameOver before RE selects the restart path, and RE shows the canvas at once.
        UIController.gameOver = true;
        restart.RE();
        Assert.True(restart.canvas.activeSelf);
        AudioSource track = MusicController.auS;
        Frames(25);
        // Twenty-five frames in, the music volume is at 0.3 or below and scene 2 is still active.
        // Twenty-six frames later scene 0 is active, gameOver is cleared and the earlier
        // scene-zero UI is destroyed.
        Assert.InRange(track.volume, 0, 0.3f);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Frames(26);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.False(UIController.gameOver);
        Assert.False(s.ui);
    }

    [Fact]
    public void TheCameraMovesToEachNamedPoint()
    {
        Scene0 s = Scene0.Lay();
        Frames(1);
        CameraMove camera = s.cameraMove;
        // Each pair is a move method and the point it should end on. PrizeToStart is paired with
        // the restart point, not the start point.
        foreach ((System.Action go, Transform point) in new (System.Action, Transform)[] {
            (camera.ToShop, camera.CameraPointShop), (camera.ToStart, camera.CameraPointStart), (camera.ToReStart, camera.CameraPointReStart),
            (camera.ToPrize, camera.CameraPointPrize), (camera.ToHallEnd, camera.CameraPointHallEnd), (camera.PrizeToStart, camera.CameraPointReStart) })
        {
            // Random positions show that a move reads its point's position when it runs, not a
            // fixed target.
            point.position = new Vector3(Random.Range(-9f, 9f), Random.Range(2f, 9f), Random.Range(-9f, 9f));
            go();
            Frames(200);
            // Two hundred frames let each move settle to within 0.01 units.
            Assert.True((camera.transform.position - point.position).magnitude < 0.01f);
        }
        // After the moves, the rotation's y component matches a 7.4 degree pitch to two decimals,
        // and shooting is left off.
        Assert.Equal(Quaternion.Euler(7.4f, 0, 0).y, camera.transform.rotation.y, 2);
        Assert.False(ClickToShot.canShoot);
    }

    [Fact]
    public void TheShopButtonsHoldBackTheStartTapForASecond()
    {
        Scene0 s = Scene0.Lay();
        Frames(1);
        s.clickToShot.ToShop();
        // Right after ToShop a tap does not open the door.
        Scene0.Tap();
        Assert.False(DoorOpen.isOpening);
        s.clickToShot.ToReadyStart();
        // After ToReadyStart a tap is still ignored at 40 frames, and after 60 frames in all it
        // opens the door.
        Frames(40);
        Scene0.Tap();
        Assert.False(DoorOpen.isOpening);
        Frames(20);
        Scene0.Tap();
        Assert.True(DoorOpen.isOpening);
    }

    [Fact]
    public void TheCharacterScenesGoBackToSceneZeroEvenWithTimeStopped()
    {
        foreach (System.Type type in new[] { typeof(CoinCharacterController), typeof(CharacterController1), typeof(CharacterControllerCH) })
        {
            SceneManager.LoadScene(1);
            Frames(1);
            MonoBehaviour c = (MonoBehaviour)Go(type.Name).AddComponent(type);
            c.enabled = false;
            type.GetField("canvas").SetValue(c, Go("canvas", false));
            type.GetField("downHold").SetValue(c, Add<Image>());
            type.GetField("blueBack").SetValue(c, Add<Image>());
            ((Image)type.GetField("downHold").GetValue(c)).transform.localPosition = new Vector3(900, 0);
            // With timeScale at 0 the scene still changes after 26 frames, so the return does not
            // wait on scaled time. timeScale is set back to 1 for the next pass.
            Time.timeScale = 0;
            UIController.gameOver = true;
            type.GetMethod("ToDownScene").Invoke(c, null);
            Assert.True(((GameObject)type.GetField("canvas").GetValue(c)).activeSelf);
            Frames(26);
            Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
            Assert.False(UIController.gameOver);
            Time.timeScale = 1;
        }
    }
}
