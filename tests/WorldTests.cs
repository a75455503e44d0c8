/*
 * These tests check world screens and scene changes: a world shows one level panel at a time, Play
 * loads the level behind a loading screen with a progress bar, return buttons go back to Worlds,
 * the music objects found by tag follow the scene, Mute pauses audio and swaps icons, and stars
 * from all levels are summed into SaveStarsLvls.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class WorldTests : Game
{
    [Fact]
    public void WorldShowsOneLevelAtATimeAndLoadsItWithTheProgressBar()
    {
        Launch("Amateur");
        Assert.True(Shown("FirstTrack"));
        Assert.False(Shown("HiBoxes"));
        Do("click Level2");
        Assert.True(Shown("HiBoxes"));
        Assert.False(Shown("FirstTrack"));
        // After 0.02 s the loading screen shows one third of the progress: the slider reads 0.333
        // to three places and the text starts with "33.33". By 0.1 s lvl07 is the active scene and
        // has its goals component.
        Do("click Playlvl07", "wait 0.02");
        Assert.True(Shown("LoadingScreen"));
        Assert.Equal(1 / 3f, GameObject.Find("Slider").GetComponent<Slider>().value, 3);
        Assert.StartsWith("33.33", TextOf("ProgressText"));
        Do("wait 0.1");
        Assert.Equal("lvl07", SceneManager.GetActiveScene().name);
        Assert.NotNull(Get<Lvl07Goals>());

        Launch("Master");
        Do("click MasterReturn");
        Assert.Equal("Worlds", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SceneChangePlaysItsSoundMuteSwapsIconsAndMusicFollowsItsScripts()
    {
        Launch("Worlds");
        StringWriter output = new StringWriter();
        Program.Output = output;
        // The captured output must hold the scene-change sound line. Rocky has one music2 object,
        // no music object and one Respawn object, and entering lvl14 swaps music2 for music.
        Do("click UnlockAll", "wait 0.1", "click Rocky", "click GoRocky");
        Assert.Contains("ManagerController sound: playing", output.ToString());
        Assert.Equal("Rocky", SceneManager.GetActiveScene().name);
        Assert.Single(GameObject.FindGameObjectsWithTag("music2"));
        Assert.Empty(GameObject.FindGameObjectsWithTag("music"));
        Assert.Single(GameObject.FindGameObjectsWithTag("Respawn"));
        Do("click Playlvl14", "wait 0.1");
        Assert.Empty(GameObject.FindGameObjectsWithTag("music2"));
        Assert.Single(GameObject.FindGameObjectsWithTag("music"));

        Launch("Worlds");
        // Each click of Mute toggles AudioListener.pause and swaps the MusicOn and MusicOff icons.
        Do("click Mute");
        Assert.True(AudioListener.pause);
        Assert.True(Shown("MusicOff"));
        Assert.False(Shown("MusicOn"));
        Do("click Mute");
        Assert.False(AudioListener.pause);
        Assert.True(Shown("MusicOn"));
    }

    [Fact]
    public void StarsOfAllLevelsAreSummedAndSavedAndUnlockAllAndDeleteAllWork()
    {
        // Four lvl06 goals and lvl01's finish add up to 5 stars. Both levels are loaded once
        // before Worlds, which then shows and saves 5.
        foreach (string goal in new[] { "finishLevel", "pointsLevelChallenge", "trickCompleted", "PointsPerTrick" })
        {
            PlayerPrefs.SetInt("lvl06_" + goal, 1);
        }
        PlayerPrefs.SetInt("lvl01_finishLevel", 1);
        Launch("lvl06");
        Do("wait 0.1");
        SceneManager.LoadScene("lvl01");
        Do("wait 0.1");
        SceneManager.LoadScene("Worlds");
        Do("wait 0.1");
        Assert.Equal("5", TextOf("StarsText"));
        Assert.Equal(5, PlayerPrefs.GetFloat("SaveStarsLvls"));
        Assert.True(Interactable("Amateur"));
        Assert.False(Interactable("Rocky"));
        // UnlockAll opens Competition. DeleteAll clears the level goals but leaves SaveStarsLvls
        // at 5, and Rocky is locked again.
        Do("click UnlockAll", "wait 0.1");
        Assert.True(Interactable("Competition"));
        Do("click DeleteAll", "wait 0.1");
        Assert.Equal(0, PlayerPrefs.GetInt("lvl06_finishLevel"));
        Assert.Equal(5, PlayerPrefs.GetFloat("SaveStarsLvls"));
        Assert.False(Interactable("Rocky"));
    }
}
