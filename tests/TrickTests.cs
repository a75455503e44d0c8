/*
 * These tests check tricks: joystick drags choose the air and box tricks, spins count quarter
 * turns from the spin sprite states, and flips show their name and post notifications after a set
 * time. Goal reads the public flag field of a level's goals component by reflection. jump pushes
 * for 2 s, releases D and forces the Jump state so that a trick starts in the air.
 */
using UnityEngine;
using Xunit;

public class TrickTests : Game
{
    static readonly string[] jump = { "click OK", "hold D", "wait 2", "release D", "wait 0.2", "state Player Jump" };

    /// <summary>Pushing from the start and jumping at x 95, the rider lands on the box (150 to 190).</summary>
    static readonly string[] ontoTheBox = { "click OK", "hold D", "wait 4.4", "release D", "wait 1.7" };

    static TricksManager Tricks => Get<TricksManager>();

    static bool Goal<T>(string flag) where T : MonoBehaviour => (bool)typeof(T).GetField(flag).GetValue(Get<T>());

    [Fact]
    public void AirTrickShowsItsNameScoresPostsAndLandingGivesThePush()
    {
        Launch("lvl06");
        Do(jump);
        // An upward drag makes TAIL, shows its name and meets lvl06's trick goal. Within 0.3 s the
        // score reaches at least 50.
        Do("drag Joystick 100 200");
        Assert.True(Tricks.tail);
        Assert.Equal("TAIL", TextOf("Trick1"));
        Assert.True(Goal<Lvl06Goals>("trickCompleted"));
        Do("wait 0.3");
        Assert.True(ScoreManager.scoreCount >= 50);
        // After the joystick is lifted and 2 s pass, the tail flag is off but trickAccepted stays
        // on until the landing state. The push marker shows after landing.
        Do("lift Joystick", "wait 2");
        Assert.False(Tricks.tail);
        Assert.True(Tricks.trickAccepted);
        Do("state Player ReceptionNormal", "wait 0.2");
        Assert.False(Tricks.trickAccepted);
        Assert.True(Shown("force_down"));
    }

    [Fact]
    public void BoxTricksOnTheBoxByTheStrongerAxis()
    {
        Launch("lvl27");
        Do(ontoTheBox);
        Assert.True(Player().contactBox);
        // On the box, the first drag sets BoxForward. The second drag sets BoxDown and clears
        // BoxForward, so only one box trick is on at a time.
        Do("drag Joystick 200 120");
        Assert.True(Tricks.BoxForward);
        Assert.True(Goal<Lvl27Goals>("trickCompleted"));
        Do("drag Joystick 120 0");
        Assert.True(Tricks.BoxDown);
        Assert.False(Tricks.BoxForward);
    }

    [Fact]
    public void TwoPartTrickCountsOnlyWithinOneAirTime()
    {
        Launch("lvl22");
        Do(jump);
        // An up drag and then a down drag in the same jump make JAPAN and meet lvl22's goal.
        Do("drag Joystick 100 200", "wait 0.1", "drag Joystick 100 0", "wait 0.1");
        Assert.True(Tricks.japan);
        Assert.Equal("JAPAN", TextOf("Trick1"));
        Assert.True(Goal<Lvl22Goals>("trickCompleted"));

        // Here the first part comes in one jump and the second in another, after landing and
        // tapping D. The japan flag still turns on, but the goal is not met.
        Launch("lvl22");
        Do(jump);
        Do("drag Joystick 100 200", "wait 0.1", "lift Joystick", "wait 2", "hold D", "release D", "wait 0.2");
        Do("drag Joystick 100 0", "wait 0.1");
        Assert.True(Tricks.japan);
        Assert.False(Goal<Lvl22Goals>("trickCompleted"));
    }

    [Fact]
    public void NoTrickOnTheGroundAndEachDiagonalPicksItsOwn()
    {
        Launch("lvl09");
        // A drag while on the ground starts no trick. In the air, the two diagonal drags choose
        // nose and then truckDriver, and the second replaces the first.
        Do("click OK", "drag Joystick 200 200", "wait 0.2");
        Assert.False(Tricks.doingTrick);
        Do("lift Joystick", "hold D", "wait 2", "release D", "wait 0.2", "state Player Jump", "drag Joystick 200 200");
        Assert.True(Tricks.nose);
        Assert.True(Goal<Lvl09Goals>("trickCompleted"));
        Do("drag Joystick 0 0");
        Assert.True(Tricks.truckDriver);
        Assert.False(Tricks.nose);
    }

    static PlayerController Player() => Get<PlayerController>();

    [Fact]
    public void SpinsCountQuarterTurnsAndFlipsPostAfterTheirTime()
    {
        Launch("lvl04");
        Do(jump);
        // Five spin states, from 1nose back to 1nose, make four quarter turns, shown as "SPIN 360
        // º". The goal counts only after the spin is lifted and 2 s have passed.
        Do("press Spin", "state Sprites_360 1nose", "state Sprites_360 2backcam", "state Sprites_360 3tail", "state Sprites_360 4frontcam", "state Sprites_360 1nose", "wait 0.1");
        Assert.Equal("SPIN 360 º", TextOf("Trick2"));
        Assert.False(Goal<Lvl04Goals>("trickCompleted"));
        Do("lift Spin", "wait 2");
        Assert.True(Goal<Lvl04Goals>("trickCompleted"));

        Launch("lvl31");
        Do(jump);
        // Flips is added and subscribed to both flip notifications. With tilt -1, no name shows at
        // 1.4 s, BACKFLIP shows by 1.6 s, the goal is met 1.5 s later, and each notification has
        // arrived once a second after that.
        Flips flips = Named("Player").AddComponent<Flips>();
        NotificationCenter.DefaultCenter().AddObserver(flips, "BackFlip");
        NotificationCenter.DefaultCenter().AddObserver(flips, "DoubleBackFlip");
        Do("press Flip", "tilt -1", "wait 1.4");
        Assert.Equal("", TextOf("Trick1"));
        Do("wait 0.2");
        Assert.Equal("BACKFLIP", TextOf("Trick1"));
        Assert.False(Goal<Lvl31Goals>("trickCompleted"));
        Do("wait 1.5");
        Assert.True(Goal<Lvl31Goals>("trickCompleted"));
        Do("wait 1");
        Assert.Equal((1, 1), (flips.backFlips, flips.doubleBackFlips));
    }

    class Flips : MonoBehaviour
    {
        public int backFlips;
        public int doubleBackFlips;

        void BackFlip(Notification notification) => backFlips++;

        void DoubleBackFlip(Notification notification) => doubleBackFlips++;
    }

    [Fact]
    public void TiltTheOtherWayFlipsForwardAndBoxSpinsCountOnTheBox()
    {
        Launch("lvl20");
        Do(jump);
        // A tilt of 1 makes a FRONTFLIP within 1.6 s and meets lvl20's goal.
        Do("press Flip", "tilt 1", "wait 1.6");
        Assert.Equal("FRONTFLIP", TextOf("Trick1"));
        Assert.True(Goal<Lvl20Goals>("trickCompleted"));

        Launch("lvl34");
        Do(ontoTheBox);
        // Three box sprite states give three quarter turns on the box, shown as "SPIN BOX 270 º".
        Do("press Spin", "state Sprites360Box 1nosebox", "state Sprites360Box 2BackCamBox", "state Sprites360Box 3TailBox", "wait 0.1");
        Assert.Equal("SPIN BOX 270 º", TextOf("Trick2"));
    }
}
