/*
 * These tests check that level goals are saved to PlayerPrefs under keys made of the level name
 * and an underscore, that the level's star total equals the number of goals saved, and that a new
 * launch shows the stored checkmark and high score. Score goals are reached by writing
 * ScoreManager.scoreCount directly during a ride.
 */
using System;
using UnityEngine;
using Xunit;

public class GoalTests : Game
{
    /// <summary>Pushing to the snow machine, a tail over it, then on to the finish at x 600.</summary>
    static readonly string[] rideWithATail =
    {
        "click OK", "hold D", "wait 11", "release D", "wait 0.2", "state Player Jump", "drag Joystick 100 200", "wait 1",
        "lift Joystick", "state Player Idle", "wait 0.8", "hold D", "wait 5", "release D",
    };

    /// <summary>
    /// Reads the static totalStarsPerLevel field of the goals type in the Game assembly by
    /// reflection. For example, level 6 gives the type name "Lvl06Goals".
    /// </summary>
    static int Stars(int level) => (int)Type.GetType("Lvl" + level.ToString("00") + "Goals, Game").GetField("totalStarsPerLevel").GetValue(null);

    [Fact]
    public void EveryLevelSavesItsGoalsHighScoreAndStarsAndShowsThemNextTime()
    {
        // PlayerPrefs are not cleared between levels. The keys carry each level's own prefix, and
        // the second Launch of each level reads back what the first one saved.
        for (int level = 1; level <= 37; level++)
        {
            string prefix = Scenes.LevelName(level) + "_";
            Launch(Scenes.LevelName(level));
            Assert.False(Shown(prefix + "check01Before"));
            Assert.Equal(0, Stars(level));
            Do(rideWithATail);
            Do("hold Space", "release Space");
            Assert.True(Shown(prefix + "star01"));
            Assert.Equal(1, PlayerPrefs.GetInt(prefix + "finishLevel"));
            float hiScore = PlayerPrefs.GetFloat(prefix + "HiScore");
            Assert.True(hiScore > 100, Scenes.LevelName(level));
            // Counts the four goal keys that are set to 1. The star total must equal this count
            // right after the ride and again after the new launch.
            int saved = Array.FindAll(new[] { "finishLevel", "pointsLevelChallenge", "trickCompleted", "PointsPerTrick" }, goal => PlayerPrefs.GetInt(prefix + goal) == 1).Length;
            Assert.Equal(saved, Stars(level));

            Launch(Scenes.LevelName(level));
            // A short wait lets the new scene run before the checkmark and high score text are
            // read.
            Do("wait 0.1");
            Assert.True(Shown(prefix + "check01Before"));
            // The "0" format rounds to a whole number, so a saved 123.6 shows as "High Score:
            // 124".
            Assert.Equal("High Score: " + hiScore.ToString("0"), Named("HiScore").GetComponent<UnityEngine.UI.Text>().text);
            Assert.Equal(saved, Stars(level));
        }
    }

    [Fact]
    public void ScoreGoalPassesAtItsValueFailsBelowAndAGoalEarnedBeforeStays()
    {
        // This goal is saved as earned before the launch, so the run must leave it at 1 and not
        // reset it.
        PlayerPrefs.SetInt("lvl06_PointsPerTrick", 1);
        Launch("lvl06");
        Do("click OK", "hold D", "wait 11");
        // A score of 700 passes lvl06's score goal, and the second run shows that 699 fails it.
        ScoreManager.scoreCount = 700;
        Do("release D", "wait 2", "hold D", "wait 5");
        Assert.Equal(1, PlayerPrefs.GetInt("lvl06_pointsLevelChallenge"));
        Assert.Equal(1, PlayerPrefs.GetInt("lvl06_PointsPerTrick"));
        Assert.True(Shown("lvl06_star04"));

        // Clears the first run's saves so the second run starts with no goals and no stars.
        PlayerPrefs.DeleteAll();
        Launch("lvl06");
        Do("click OK", "hold D", "wait 11");
        ScoreManager.scoreCount = 699;
        Do("release D", "wait 2", "hold D", "wait 5");
        Assert.Equal(0, PlayerPrefs.GetInt("lvl06_pointsLevelChallenge"));
        Assert.False(Shown("lvl06_star02"));
        Assert.True(Shown("lvl06_star01"));
    }

    [Fact]
    public void OneTrickGoalCountsTheJumpsPointsNotTheLevelTotal()
    {
        // A level total of 1000 set while the rider is still on the ground does not earn the
        // trick-points goal, because the goal looks at the points of the jump.
        Launch("lvl08");
        Do("click OK", "hold D", "wait 11");
        ScoreManager.scoreCount = 1000;
        Do(rideWithATail[3..]);
        Assert.Equal(0, PlayerPrefs.GetInt("lvl08_PointsPerTrick"));

        Launch("lvl08");
        // Runs the ride up to and including the tail drag, tilts by 0.3 only during the 1 s wait
        // at index 7, then goes on from lifting the joystick. The goal is earned this way.
        Do(rideWithATail[..7]);
        Do("tilt 0.3", rideWithATail[7], "tilt 0");
        Do(rideWithATail[8..]);
        Assert.Equal(1, PlayerPrefs.GetInt("lvl08_PointsPerTrick"));

        // On lvl33 the score is set to 1760 after the jump starts, with no joystick trick at all,
        // and that is enough to earn the trick-points goal.
        Launch("lvl33");
        Do(rideWithATail[..5]);
        ScoreManager.scoreCount = 1760;
        Do("wait 2", "hold D", "wait 5");
        Assert.Equal(1, PlayerPrefs.GetInt("lvl33_PointsPerTrick"));
    }
}
