/*
 * These tests drive the Worlds menu: world buttons swap canvases and return buttons bring them
 * back, the rate prompt opens once per world until the game is rated, and worlds unlock by the
 * saved star total. Program.Output is swapped for a StringWriter to catch the URL line printed
 * when rating.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void WorldButtonsOpenTheirScreensAndReturnButtonsComeBack()
    {
        Launch("Worlds");
        Do("click Tutorial");
        Assert.True(Shown("CanvasTutorial"));
        Assert.False(Shown("CanvasWordls"));
        Do("click TutorialReturn", "click Credits");
        Assert.True(Shown("CanvasCredits"));
        // The Personalization canvas opens with a delay: it is not shown at 0.5 s but is shown at
        // 1.1 s. Going back also takes about 1.1 s.
        Do("click CreditsReturn", "click Personalization", "wait 0.5");
        Assert.False(Shown("CanvasPersonalization"));
        Do("wait 0.6");
        Assert.True(Shown("CanvasPersonalization"));
        Assert.True(Shown("Arrows"));
        Do("click BackPersonalization", "wait 1.1");
        Assert.True(Shown("CanvasWordls"));
        Assert.False(Shown("CanvasPersonalization"));
    }

    [Fact]
    public void RatePromptOpensOncePerWorldAndNeverAgainOnceRated()
    {
        Launch("Worlds");
        // UnlockAll and a short wait make the world buttons clickable. The first return from
        // Amateur opens the prompt and the second does not, which leaves openRateAmateur at 0
        // while openRateRocky is still 1.
        Do("click UnlockAll", "wait 0.1", "click Amateur", "click AmateurReturn");
        Assert.True(Shown("CanvasRateMe"));
        Do("click RateMeReturn", "click Amateur", "click AmateurReturn");
        Assert.False(Shown("CanvasRateMe"));
        Assert.Equal(0, PlayerPrefs.GetInt("openRateAmateur"));
        Assert.Equal(1, PlayerPrefs.GetInt("openRateRocky"));

        // PlayerPrefs survive Launch, so Amateur's prompt stays closed. Rocky's prompt still
        // opens, and RateButton prints the Android rate URL and closes it.
        Launch("Worlds");
        Do("click UnlockAll", "wait 0.1", "click Amateur", "click AmateurReturn");
        Assert.False(Shown("CanvasRateMe"));
        StringWriter output = new StringWriter();
        Program.Output = output;
        Do("click Rocky", "click RockyReturn", "click RateButton");
        Assert.Contains("Opening URL: " + Get<GiveMeFive>().ANDROID_RATE_URL, output.ToString());
        Assert.False(Shown("CanvasRateMe"));

        // Once the game has been rated, returning from Pro opens no prompt.
        Launch("Worlds");
        Do("click UnlockAll", "wait 0.1", "click Pro", "click ProReturn");
        Assert.False(Shown("CanvasRateMe"));
    }

    [Fact]
    public void WorldsOpenByTheSavedStarTotalWhichOnlyGrows()
    {
        // With 25 stars saved and no level goals stored, Rocky opens and Pro stays locked. The
        // saved total stays 25 and is not lowered to the smaller sum of the levels.
        PlayerPrefs.SetFloat("SaveStarsLvls", 25);
        Launch("Worlds");
        Do("wait 0.1", "hold Space", "release Space");
        Assert.True(Interactable("Rocky"));
        Assert.False(Interactable("Pro"));
        Assert.False(Shown("RockyLocked"));
        Assert.True(Shown("ProLocked"));
        Assert.Equal(25, PlayerPrefs.GetFloat("SaveStarsLvls"));
    }
}
