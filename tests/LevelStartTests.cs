/*
 * These tests check what a level shows at start, how the rider's state switches the particle
 * effects and animator values, and how the Teaser scene's keys work, from tricks to handing the
 * camera to the helicopter. Playing finds only shown objects, since GameObject.Find skips inactive
 * ones.
 */
using UnityEngine;
using Xunit;

public class LevelStartTests : Game
{
    static bool Playing(string name) => GameObject.Find(name).GetComponent<ParticleSystem>().isPlaying;

    [Fact]
    public void EffectsAndAnimatorsFollowTheRider()
    {
        Launch("lvl01");
        Do("wait 0.1");
        Assert.True(Playing("PS_Idle"));
        // Forcing the Pushing state after 1 s of pushing swaps the idle effect for the moving
        // ones. The tail snow plays and the nose snow does not.
        Do("click OK", "hold D", "wait 1", "state Player Pushing", "wait 0.1");
        Assert.False(Playing("PS_Idle"));
        Assert.True(Playing("PS_moving"));
        Assert.True(Playing("PS_moving2"));
        Assert.True(Playing("PS_SnowTailMovement"));
        Assert.False(Playing("PS_SnowNoseMovement"));
        Animator rider = GameObject.Find("Player").GetComponent<Animator>();
        Assert.True(rider.GetBool("Grounded"));
        Assert.True(rider.GetFloat("speed") > 6);
        // Releasing D lifts the rider off the ground. After 0.3 s Grounded is false and the ground
        // effects have stopped.
        Do("release D", "wait 0.3");
        Assert.False(rider.GetBool("Grounded"));
        Assert.False(Playing("PS_moving"));
        Assert.False(Playing("PS_SnowTailMovement"));
    }

    [Fact]
    public void OkClosesTheInfoPanelAndShowsTheControls()
    {
        Launch("lvl01");
        // The info panel is up at launch and the control buttons stay hidden until OK is clicked.
        Assert.True(Shown("Achievements"));
        Assert.False(Shown("ComandsPlayer"));
        Do("click OK");
        Assert.False(Shown("Achievements"));
        Assert.True(Shown("ComandsPlayer"));
    }

    [Fact]
    public void TeaserKeysPushTrickAndHandTheCameraToTheHelicopter()
    {
        Launch("Teaser");
        // Holding A for 1.3 s sets press. Z turns BoxUp on, and X then turns BoxUp off and sets
        // doubleTail, so only one of the two stays on.
        Do("click OK", "hold A", "wait 1.3");
        Assert.True(Get<ElementoInteractivo>().press);
        Do("release A", "hold Z");
        Assert.True(Get<TricksManager>().BoxUp);
        Do("release Z", "hold X", "wait 0.1");
        Assert.False(Get<TricksManager>().BoxUp);
        Assert.True(Get<TricksManager>().doubleTail);
        Do("release X", "wait 4.5");
        // After 4.5 s the rider is touching the helicopter with force 1. W and Q held together
        // start the helicopter's particles, turn off its collider and clear the touch.
        PlayerController player = Get<PlayerController>();
        Assert.True(player.helicopterTouch);
        Assert.Equal(1, player.force);
        float cameraX = Camera.main.transform.position.x;
        Do("hold W", "hold Q", "wait 0.5");
        Assert.True(GameObject.Find("Helicopter").GetComponent<ParticleSystem>().isPlaying);
        Assert.False(GameObject.Find("Helicopter").GetComponent<BoxCollider2D>().enabled);
        Assert.False(player.helicopterTouch);
        // The offset is taken right after the handover. One second later the camera has moved more
        // than 10 units and still keeps that offset to the rider to one decimal place.
        float offset = Camera.main.transform.position.x - player.transform.position.x;
        Do("wait 1");
        Assert.True(Camera.main.transform.position.x > cameraX + 10);
        Assert.Equal(offset, Camera.main.transform.position.x - player.transform.position.x, 1);
    }
}
