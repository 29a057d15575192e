/*
 * Drives the jump mode. A player-tagged car, a start tap, a jump controller and a bomb creator
 * with six prefab rows that alternate between two bomb types are used. Run builds this shared
 * layout and must come first in each test. Row reads the creator's private row fields by
 * reflection, so rows can be followed as they are moved upward. The first test covers jumps, wall
 * and row recycling, coin placement and the bomb hit that ends the run. The second covers leaving
 * the area, the trail, the best-score line, clouds and the scenery box.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class CarTests : Lay
{
    UISound sounds;
    Transform car;
    BombCreator bombs;

    void Run()
    {
        sounds = Sounds();
        car = Go("car").transform;
        car.tag = "Player";
        car.gameObject.AddComponent<BoxCollider>();
        ClickToStart start = Wired<ClickToStart>();
        start.leftDown.position = new Vector3(0, 300);
        Add<CarJumpController>().car = car;
        bombs = Add<BombCreator>();
        // Even indices get BoxBomb and odd ones get BoxBomb1.
        bombs.bomb = Enumerable.Range(0, 6).Select(i => Bomb(i % 2 == 0 ? typeof(BoxBomb) : typeof(BoxBomb1))).ToArray();
        bombs.coin = Go("coin");
        Engine.Prefab(bombs.coin);
        bombs.transform.position = new Vector3(0, 40);
        // A collider 20 wide and 1 high lets the car touch the creator itself. The recycling loop
        // below moves the car onto it.
        bombs.gameObject.AddComponent<BoxCollider>().size = new Vector3(20, 1, 20);
        Frames(1);
    }

    /// <summary>
    /// Each bomb prefab has a renderer and a collider, which are checked after a hit. It also has a
    /// child named "GameObject" that a hit deactivates. Its public bomb field is set by reflection,
    /// because the two bomb types share only that field name.
    /// </summary>
    static GameObject Bomb(System.Type type)
    {
        GameObject box = Go("box");
        box.transform.localPosition = new Vector3(3, 0);
        box.AddComponent<MeshRenderer>();
        box.AddComponent<BoxCollider>();
        Go("GameObject").transform.SetParent(box.transform);
        type.GetField("bomb").SetValue(box.AddComponent(type), Go("explosion"));
        Engine.Prefab(box);
        return box;
    }

    /// <summary>
    /// Reads the private fields bomb1 to bomb4 by name. An unknown name makes GetField return null,
    /// and GetValue then throws.
    /// </summary>
    GameObject Row(int n) => (GameObject)typeof(BombCreator).GetField("bomb" + n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bombs);

    /// <summary>
    /// One tap plus a single 0.02 s step, so each jump is measured after exactly one frame.
    /// </summary>
    static void Tap()
    {
        Scene0.Tap();
        Engine.Step(0.02f);
    }

    [Fact]
    public void TapsStartTheRunAndJumpBetweenWallsPastRecycledBombRows()
    {
        Run();
        WallController wall = Add<WallController>();
        wall.carT = car;
        // Rows start 15 apart from y 0.
        Assert.Equal(new[] { 0f, 15, 30, 45 }, new[] { 1, 2, 3, 4 }.Select(n => Row(n).transform.position.y));
        Tap();
        Assert.True(ClickToStart.Started && ClickToStart.carDown);
        // The first tap only starts the run. The car is then put at the origin so the jumps below
        // are measured from zero.
        car.position = Vector3.zero;
        Tap();
        float x = car.position.x;
        // One jump lands 5.2 to one side and 7 up, less the 0.16 dropped over one frame. The next
        // jump mirrors x and adds 6.84 again, reaching 13.68.
        Assert.Equal(5.2f, System.Math.Abs(x), 3);
        Assert.Equal(7 - 0.16f, car.position.y, 3);
        Tap();
        Assert.Equal(-x, car.position.x, 3);
        Assert.Equal(14 - 0.32f, car.position.y, 3);

        // At car y 61 the wall is expected 35 ahead, at 96.
        car.position = new Vector3(0, 61);
        Frames(1);
        Assert.Equal(96, wall.transform.position.y);
        car.position = new Vector3(0, 40);
        Frames(1);
        // With the car at 40, rows 1 and 2 move on to 60 and 75 and the creator moves to 70. This
        // keeps the 15 spacing after row 4 at 45.
        Assert.Equal(new[] { 60f, 75 }, new[] { 1, 2 }.Select(n => Row(n).transform.position.y));
        Assert.Equal(70, bombs.transform.position.y);
        int coins = 0;
        // Each pass touches the creator from 5 below. Even passes move row 4 and odd passes move
        // row 2, each to 15 below bombY.
        for (int i = 0; i < 100; i++)
        {
            car.position = bombs.transform.position + new Vector3(0, -5);
            Frames(1);
            car.position = bombs.transform.position;
            Frames(1);
            int n = i % 2 == 0 ? 4 : 2;
            Assert.Equal(bombs.bombY - 15, Row(n).transform.position.y);
            foreach (GameObject row in new[] { Row(n - 1), Row(n) })
            {
                Transform coin = row.transform.Find("coin(Clone)");
                // Only some rows carry a coin. Any coin sits 6 below its row, and across the 100
                // passes between 20 and 90 of the checked rows must have one.
                if (coin == null) continue;
                coins++;
                Assert.Equal(row.transform.position + new Vector3(0, -6), coin.position);
            }
        }
        Assert.InRange(coins, 20, 90);

        // Landing on row 1's box ends the run. The box is hidden, its child is deactivated, the
        // game is over and one bomb sound plays.
        GameObject box = Row(1);
        car.position = box.transform.position;
        Frames(1);
        Assert.False(box.GetComponent<MeshRenderer>().enabled);
        Assert.False(box.transform.Find("GameObject").gameObject.activeSelf);
        Assert.True(UIController.gameOver);
        Assert.False(CarJumpController.inGame || ClickToStart.carDown);
        Assert.Equal(1, sounds.bomb.playCount);
        // Re-enabling the collider and touching the box again must not replay the sound. A tap
        // after game over must not move the car.
        box.GetComponent<BoxCollider>().enabled = true;
        car.position += new Vector3(0, 50);
        Frames(1);
        car.position = box.transform.position;
        Frames(1);
        Assert.Equal(1, sounds.bomb.playCount);
        float y = car.position.y;
        Tap();
        Assert.Equal(y, car.position.y);
    }

    [Fact]
    public void LeavingTheAreaEndsTheRunAndTheSceneryMovesAsWritten()
    {
        Run();
        car.gameObject.AddComponent<TrailRenderer>();
        TrailColor trail = car.gameObject.AddComponent<TrailColor>();
        trail.materials = new[] { new Material("0"), new Material("1"), new Material("2"), new Material("3") };
        // A stored top of 12 places the best-score line at 120.
        PlayerPrefs.SetInt("Top", 12);
        LineCreator best = Add<LineCreator>();
        best.line = Add<Line>().gameObject;
        Engine.Prefab(best.line);
        best.gameObject.AddComponent<BoxCollider>();
        CloudCreate clouds = Add<CloudCreate>();
        clouds.cloud = Add<Cloud>().gameObject;
        Engine.Prefab(clouds.cloud);
        BoxMoveAhead box = Add<BoxMoveAhead>();
        CarOut outside = Add<CarOut>();
        outside.gameObject.AddComponent<BoxCollider>();
        outside.transform.position = new Vector3(0, -50);
        Tap();
        // 49 frames of 0.02 s after the start tap, which is 0.98 s.
        Frames(49);
        // The trail takes one of the first three of the four materials.
        Assert.Contains(car.GetComponent<TrailRenderer>().material.name, new[] { "0", "1", "2" });
        Assert.Equal(120, best.transform.position.y);
        Assert.InRange(best.transform.Find("Line(Clone)").localPosition.x, 1.9f, 2.1f);
        // Part way through, the scenery box sits between -2.49 and -2.34 in z. It reaches 0 after
        // 100 more frames, which is 2 s. Over the same 2 s the cloud drifts 20 in x.
        Assert.InRange(box.transform.localPosition.z, -2.49f, -2.34f);
        Transform cloud = clouds.transform.Find("Cloud(Clone)");
        Vector3 was = cloud.localPosition;
        Assert.InRange(cloud.localScale.x, 47, 94);
        Assert.InRange(cloud.localScale.y, 12, 36);
        Frames(100);
        Assert.Equal(0, box.transform.localPosition.z);
        Assert.Equal(was.x + 20, cloud.localPosition.x, 2);

        // Touching the best line destroys it.
        car.position = best.transform.position;
        Frames(1);
        Assert.False(best);
        // Reaching the outside collider at y -50 clears all three run flags, sets game over and
        // plays the bomb sound once.
        car.position = outside.transform.position;
        Frames(1);
        Assert.False(ClickToStart.Started || CarJumpController.inGame || ClickToStart.carDown);
        Assert.True(UIController.gameOver);
        Assert.Equal(1, sounds.bomb.playCount);
    }
}
