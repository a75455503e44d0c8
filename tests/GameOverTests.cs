/*
 * These tests check how a round on lvl01 ends: speed staying below 5 ends it after a countdown,
 * being crushed ends it too, and speed that comes back in time cancels it. Each case calls Launch
 * again, so the statics and saved data from the case before do not carry over.
 */
using Xunit;

public class GameOverTests : Game
{
    /// <summary>After one jump the rider lands at x 68 and slides to a stop near x 114, below speed 5 at about 7 s.</summary>
    static readonly string[] slowDown = { "click OK", "hold D", "wait 2", "release D", "wait 5" };

    static GameOverManager GameOver => Get<GameOverManager>();

    [Fact]
    public void TooSlowOrCrushedEndsTheRoundWithControlsOffAndTheFinishPanel()
    {
        Launch("lvl01");
        Do(slowDown);
        // slowDown leaves the rider below speed 5 at about 7 s. The round is still on 4.5 s later
        // and over 6 s later, so the countdown ends between those two points.
        Do("wait 4.5");
        Assert.False(GameOver.gameOver);
        Do("wait 1.5");
        Assert.True(GameOver.gameOver);
        Assert.False(Get<PlayerController>().forceButton.enabled);
        Assert.False(Interactable("Pause"));
        // The finish panel appears only after about another second, and the level-completed info
        // stays hidden.
        Do("wait 1.1");
        Assert.True(Shown("FinishLevel"));
        Assert.False(Shown("InfoLevelCompleted"));

        // Holding D for 12 s with no jump ends with the rider crushed. The Trick1 text reads
        // CRUSHED! and Pause is off before the round is over.
        Launch("lvl01");
        Do("click OK", "hold D", "wait 12");
        Assert.True(Get<PlayerController>().crushed);
        Assert.Equal("CRUSHED!", TextOf("Trick1"));
        Assert.False(Interactable("Pause"));
        Do("state Player Crushed", "release D", "wait 3");
        Assert.True(GameOver.gameOver);
        Assert.True(Shown("FinishLevel"));
    }

    [Fact]
    public void SpeedComingBackCancelsTheCountdown()
    {
        Launch("lvl01");
        Do(slowDown);
        Do("wait 3", "hold D", "wait 6");
        Assert.False(GameOver.gameOver);
        Assert.False(Shown("FinishLevel"));
    }
}
