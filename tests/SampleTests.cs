/*
 * Checks the sample components. One is a mover that heads for each point in turn, switching on
 * touch. The other two are tween samples checked at set times. Frames default to 0.02 s, so 50
 * frames are one second.
 */
using UnityEngine;
using Xunit;

public class SampleTests : Lay
{
    [Fact]
    public void TheMoverHeadsForEachPointInTurn()
    {
        Transform[] points = { Add<Point>().transform, Add<Point>().transform };
        points[0].position = new Vector3(0, 0, 10);
        points[1].position = new Vector3(10, 0, 10);
        foreach (Transform p in points) p.gameObject.AddComponent<BoxCollider>();
        Move mover = Add<Move>();
        mover.obj = points;
        mover.gameObject.AddComponent<BoxCollider>();
        // After 45 frames, which is 0.9 s, the mover has gone 9 along z toward the first point
        // with x still 0.
        Frames(45);
        Assert.Equal(0, mover.transform.position.x, 3);
        Assert.Equal(9, mover.transform.position.z, 3);
        Frames(60);
        // After touching the first point the mover heads for the second and passes x 5 near z 10.
        Assert.True(mover.transform.position.x > 5);
        Assert.InRange(mover.transform.position.z, 9.5f, 10.5f);
        // Past three points, as after a reload, a new mover heads for the first point again.
        Frames(30);
        // The replacement mover starts again from the first point, so after 5 frames its x has not
        // changed.
        Object.Destroy(mover.gameObject);
        mover = Add<Move>();
        mover.obj = points;
        Frames(5);
        Assert.Equal(0, mover.transform.position.x, 3);
    }

    [Fact]
    public void TheTweenSamplesMoveAsTheirTweensSay()
    {
        Basics basics = Add<Basics>();
        basics.cubeA = Go("A").transform;
        basics.cubeB = Go("B").transform;
        basics.cubeA.position = new Vector3(1, 1, 1);
        Sequences sequences = Add<Sequences>();
        sequences.target = Go("target").transform;
        Frames(50);
        // At 1 s each tween has reached its first position. At 2 s cubeA is back at its start and
        // the sequence target is at 4, 2, 0 with scale y 0.2.
        Assert.Equal(new Vector3(-1, 3, 1), basics.cubeA.position);
        Assert.Equal(new Vector3(-2, 2, 0), basics.cubeB.position);
        Assert.Equal(new Vector3(2, 2, 0), sequences.target.position);
        Assert.Equal(Quaternion.Euler(0, 135, 0).y, sequences.target.rotation.y, 3);
        Frames(50);
        Assert.Equal(new Vector3(1, 1, 1), basics.cubeA.position);
        Assert.Equal(new Vector3(4, 2, 0), sequences.target.position);
        Assert.Equal(0.2f, sequences.target.localScale.y, 3);
        Frames(100);
        // By 4 s the target is back at the origin at full scale, and at 9 s both tweens still hold
        // their end positions.
        Assert.True(sequences.target.position.magnitude < 1e-3f);
        Assert.Equal(1, sequences.target.localScale.y, 3);
        Frames(250);
        Assert.True(sequences.target.position.magnitude < 1e-3f);
        Assert.True((new Vector3(-2, 2, 0) - basics.cubeB.position).magnitude < 1e-3f);
    }
}
