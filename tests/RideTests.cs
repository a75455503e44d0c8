/*
 * These tests check the rider's physics on lvl01: holding D pushes with force 7 and zooms the
 * camera out, releasing jumps, tilting rotates the rider, and rideToFinish completes the level and
 * saves lvl01_finishLevel.
 */
using UnityEngine;
using Xunit;

public class RideTests : Game
{
    static readonly string[] rideToFinish = { "click OK", "hold D", "wait 11", "release D", "wait 2", "hold D", "wait 5", "release D" };

    static PlayerController Player => Get<PlayerController>();

    [Fact]
    public void RiderPushesJumpsTiltsZoomsAndFinishes()
    {
        Launch("lvl01");
        Do("click OK", "hold D", "wait 0.5");
        Assert.Equal(7, Player.force);
        Assert.True(Player.rb2d.velocity.x > 5);
        Assert.True(Camera.main.orthographicSize > 10);
        Do("release D", "wait 0.1");
        Assert.True(Player.rb2d.velocity.y > 5);
        Do("wait 0.2", "tilt -1", "wait 0.5");
        Assert.True(Player.transform.eulerAngles.z > 10);
        float rising = Player.rb2d.velocity.y;
        Do("hold D", "wait 0.1");
        // Holding D in the air must cut the upward speed by more than 9 × 1.15 × 0.1 ≈ 1.035
        // within 0.1 s.
        Assert.True(Player.rb2d.velocity.y < rising - 9 * 1.15f * 0.1f);
        Do("release D", "tilt 0", "wait 2");
        Assert.True(Player.grounded);

        Launch("lvl01");
        Do(rideToFinish);
        Assert.True(Player.completeLevel);
        Assert.True(Shown("FinishLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("lvl01_finishLevel"));
    }

    [Fact]
    public void JumpZoneLowersTheJumpUntilLeft()
    {
        Launch("lvl01");
        // After 8.4 s of pushing, the rider is between x 250 and 260 with forceUp at 1. Another
        // 0.4 s on, forceUp is back at 4.
        Do("click OK", "hold D", "wait 8.4");
        Assert.InRange(Player.transform.position.x, 250, 260);
        Assert.Equal(1, Player.forceUp);
        Do("wait 0.4");
        Assert.Equal(4, Player.forceUp);
    }
}
