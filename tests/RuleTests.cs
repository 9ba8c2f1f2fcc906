/*
 * Tests PathDefinition, FollowPath and FromWorldPointTextPositioner without a scene, running
 * frames by hand through Engine after a reset.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules that need no scene: paths, moving along them, and the rising text.</summary>
public class RuleTests
{
    public RuleTests() => Engine.Reset();

    static PathDefinition Path(params float[] xs)
    {
        var path = new GameObject("Path").AddComponent<PathDefinition>();
        path.Points = xs.Select(x => { var p = new GameObject("Point").transform; p.position = new Vector3(x, 0); return p; }).ToArray();
        return path;
    }

    [Fact]
    public void PathGoesBackAndForthAndDrawsLinesBetweenNeighbours()
    {
        var path = Path(0, 1, 2);
        var order = new List<float>();
        var points = path.GetPathsEnumerator();
        for (var i = 0; i < 6 && points.MoveNext(); i++) order.Add(points.Current.position.x);
        // The enumerator runs to the end and turns back: 0, 1, 2, 1, 0, 1. An empty path yields
        // nothing.
        Assert.Equal(new float[] { 0, 1, 2, 1, 0, 1 }, order);
        Assert.False(Path().GetPathsEnumerator().MoveNext());

        path.Points[1] = null;
        Gizmos.lines.Clear();
        // A null point is skipped, so one line joins 0 and 2. With only one point left nothing is
        // added, and the earlier line remains.
        path.OnDrawGizmos();
        Assert.Equal((0f, 2f), (Gizmos.lines.Single().from.x, Gizmos.lines.Single().to.x));
        path.Points[0] = null;
        path.OnDrawGizmos();
        Assert.Single(Gizmos.lines);
    }

    [Fact]
    public void FollowPathMovesTowardsOrLerpsAndMovesOnWithinReach()
    {
        // Each frame lasts half a second, and the first frame leaves both at 0. MoveTowards then
        // moves 0.5 a frame and turns back at 2. Lerp closes half the gap each frame; at 0.0625
        // from 2 it counts as arrived and heads for 0, halving again to 0.96875.
        foreach (var (type, expected) in new[] { (FollowPath.FollowType.MoveTowards, new[] { 0, 0.5f, 1, 1.5f, 2, 1.5f }),
            (FollowPath.FollowType.Lerp, new[] { 0, 1, 1.5f, 1.75f, 1.875f, 1.9375f, 0.96875f }) })
        {
            var follower = new GameObject("Fish").AddComponent<FollowPath>();
            follower.Path = Path(0, 2);
            follower.Type = type;
            follower.Awake();
            var xs = new List<float>();
            foreach (var x in expected)
            {
                Engine.Frame(0.5f);
                xs.Add(follower.transform.position.x);
            }
            Assert.Equal(expected, xs);
            Object.Destroy(follower.gameObject);
        }
    }

    [Fact]
    public void FloatingTextIsCentredOverItsPointAndRisesUntilItsTimeRunsOut()
    {
        var camera = new GameObject("Camera").AddComponent<Camera>();
        var positioner = new FromWorldPointTextPositioner(camera, new Vector3(1, 2), 1f, 50f);
        Engine.Frame(0.25f);
        var at = Vector3.zero;
        var ys = new List<float>();
        while (positioner.GetPosition(ref at, new GUIContent("+10!"), new Vector3(60, 20))) ys.Add(at.y);
        // With the camera at the origin, (1, 2) maps to screen (440, 320). From the top, y is 480
        // - 320 = 160, and x centred on the 60-wide label is 410. Each call rises 50 × 0.25 =
        // 12.5, and the fourth call returns false once the 1-second time is spent.
        Assert.Equal(440 - 30, at.x);
        Assert.Equal(new[] { 160, 147.5f, 135 }, ys);
    }
}
