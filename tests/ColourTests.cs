/*
 * Drives the Worlds scene's personalization screen with scripted taps and clicks: in each row, a
 * tap at x 300 raises one part's colour number and a tap at x 100 lowers it. The tests check the
 * numbers in PositionNumberColor, each part's renderer and mesh colours, and which arrows'
 * colliders are enabled. They also check that SAVE writes to PlayerPrefs what a new Launch brings
 * back.
 */
using Anima2D;
using UnityEngine;
using Xunit;

public class ColourTests : Game
{
    /// <summary>
    /// Listed in row order: part i is tapped at y 500 - 50 i, so the helmet is at 500, the body at
    /// 450 and the hand at 400.
    /// </summary>
    static readonly string[] parts = { "CCHelmet", "CCBody", "CCHand", "CCSticks", "CCLeg", "CCBoots", "CCSkis" };

    static Color Look(string part) => GameObject.Find(part).GetComponent<Renderer>().material.color;

    static Color MeshLook(string part) => GameObject.Find(part + "Anima").GetComponent<SpriteMeshInstance>().color;

    static bool Works(string arrow) => GameObject.Find(arrow).GetComponent<BoxCollider2D>().enabled;

    static void OpenPersonalization()
    {
        Do("click Personalization", "wait 1.1");
    }

    [Fact]
    public void ArrowsStepEachPartAndEveryRendererTakesTheColour()
    {
        Launch("Worlds");
        OpenPersonalization();
        Color[] before = System.Array.ConvertAll(parts, Look);
        Assert.False(Works("Arrow01-"));
        for (int part = 0; part < parts.Length; part++)
        {
            Do("tap 300 " + (500 - 50 * part));
        }
        Do("wait 0.1");
        for (int part = 0; part < parts.Length; part++)
        {
            Assert.NotEqual(before[part], Look(parts[part]));
            Assert.Equal(Look(parts[part]), MeshLook(parts[part]));
        }
        Assert.Equal(1, Get<PositionNumberColor>().helmetColor_);
        Assert.True(Works("Arrow01-"));
        Do("tap 100 500", "wait 0.1");
        Assert.Equal(before[0], Look("CCHelmet"));
    }

    [Fact]
    public void ArrowsStopAtTheEndsOfEachRange()
    {
        Launch("Worlds");
        OpenPersonalization();
        // Forty taps per row overrun every range, so the numbers rest at their tops: 24 for the
        // helmet and 38 for the body and the hand.
        for (int tap = 0; tap < 40; tap++)
        {
            Do("tap 300 500", "tap 300 450", "tap 300 400");
        }
        PositionNumberColor colors = Get<PositionNumberColor>();
        Assert.Equal(24, colors.helmetColor_);
        Assert.Equal(38, colors.bodyColor_);
        Assert.Equal(38, colors.handColor_);
        Do("wait 0.1");
        Assert.Equal(new Color32(255, 255, 165, 255), (Color32)MeshLook("CCHand"));
        Assert.False(Works("Arrow01+"));
        Assert.False(Works("Arrow01+ (1)"));
        Do("tap 100 500", "tap 100 400");
        Assert.Equal(23, colors.helmetColor_);
        Assert.Equal(37, colors.handColor_);
        Assert.True(Works("Arrow01+"));
        // From 37, fourteen taps down reach 23, whose mesh colour is plain white; forty more taps
        // stop at 0.
        for (int tap = 0; tap < 14; tap++)
        {
            Do("tap 100 400");
        }
        Do("wait 0.1");
        Assert.Equal(new Color32(255, 255, 255, 255), (Color32)MeshLook("CCHand"));
        for (int tap = 0; tap < 40; tap++)
        {
            Do("tap 100 400");
        }
        Assert.Equal(0, colors.handColor_);
    }

    [Fact]
    public void SaveStoresTheLookWhichComesBackOnTheNextStartAndAfterLeavingUnsaved()
    {
        Launch("Worlds");
        OpenPersonalization();
        Do("tap 300 500", "click SAVE");
        Assert.Equal(1, PlayerPrefs.GetInt("HelmetColor"));
        Assert.False(Shown("SAVE"));
        Assert.True(Shown("CONTINUE"));
        Assert.False(Shown("BackPersonalization"));
        Assert.False(GameObject.Find("Arrow01+").GetComponent<SpriteRenderer>().enabled);
        Do("click CONTINUE", "wait 1.1");
        Assert.True(Shown("CanvasWordls"));

        // Launching again with the saved PlayerPrefs must bring back number 1 and its colour,
        // which BackPersonalization then restores after an unsaved change.
        Launch("Worlds");
        Do("wait 0.1");
        Color saved = Look("CCHelmet");
        Assert.Equal(1, Get<PositionNumberColor>().helmetColor_);
        OpenPersonalization();
        Do("tap 300 500", "wait 0.1");
        Assert.NotEqual(saved, Look("CCHelmet"));
        Do("click BackPersonalization", "wait 0.1");
        Assert.Equal(saved, Look("CCHelmet"));
    }
}
