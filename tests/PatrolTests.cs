/*
 * Checks that a Patrol walks from its first waypoint to its last and back, using loose position
 * ranges after fixed frame counts.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PatrolTests : GameTest
{
    [Fact]
    public void WalksToTheLastWaypointAndBackToTheFirst()
    {
        Patrol patrol = Add<Patrol>("Guard");
        patrol.waypoint = new List<Vector3> { new Vector3(0f, 0f, 0f), new Vector3(1f, 0f, 0f) };
        Frames(31);
        Assert.InRange(patrol.transform.position.x, 0.9f, 1f);
        Frames(29);
        Assert.InRange(patrol.transform.position.x, 0f, 0.1f);
    }
}
