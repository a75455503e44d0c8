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
        Do("click CreditsReturn", "click Personalization", "wait 0.5");
        Assert.False(Shown("CanvasPersonalization"));
        Do("wait 0.6");
        Assert.True(Shown("CanvasPersonalization"));
        Assert.True(Shown("Arrows"));
        Do("click BackPersonalization", "wait 1.1");
        Assert.True(Shown("CanvasWordls"));
        Assert.False(Shown("CanvasPersonalization"));
    }
}
