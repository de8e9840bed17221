/*
 * Checks the main menu through typed commands: Play and Skip open the garage, Quit asks for
 * confirmation first, link buttons print the addresses they open, full-screen ads take turns
 * between two networks, the video button shows only a rewarded video, and the back key re-arms
 * after three seconds.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void PlayAndSkipOpenTheGarageAndQuitAsksFirst()
    {
        Run("Play");
        Assert.True(Shown("Garage"));
        Assert.False(Shown("Menu"));

        // Begin returns to a fresh menu before each check.
        Program.Begin();
        Run("Skip");
        Assert.True(Shown("Garage"));

        Program.Begin();
        Run("Quit", "No");
        Assert.False(Shown("QuitPrompt"));
        Assert.True(Shown("Menu"));
        // No keeps the menu open, and Yes ends the output with the Quit line.
        Assert.EndsWith("Quit" + System.Environment.NewLine, Run("Quit", "Yes"));
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        string printed = Run("More", "Rate", "Facebook", "Youtube", "Like");
        Assert.Contains("Open https://play.google.com/store/apps/dev?id=", printed);
        Assert.Contains("Open https://play.google.com/store/apps/details?id=com.example.carparking", printed);
        Assert.Contains("Open https://web.facebook.com/", printed);
        Assert.Contains("Open https://www.youtube.com/channel/", printed);
        Assert.Contains("Open market://details?id=com.example.carparking", printed);
        // Each of the buttons Game1 to Game10 opens the store page for the game with the same
        // number.
        for (int i = 1; i <= 10; i++)
        {
            Assert.Contains("details?id=com.example.game" + i, Run("Game" + i));
        }
    }

    [Fact]
    public void FullScreenAdsAlternateBetweenTheNetworks()
    {
        Assert.Contains("AdMob banner hidden", Run("NoBanner"));
        Assert.Contains("AdMob banner shown", Run("Banner"));
        // Each Ad press switches networks: a video ad first, then an interstitial.
        Assert.Contains("Unity Ads video", Run("Ad"));
        Assert.Contains("AdMob interstitial shown", Run("Ad"));
        // The interstitial is requested again after it is shown.
        Assert.Contains("Unity Ads video", Run("Ad"));
        Assert.Contains("AdMob interstitial shown", Run("Ad"));
    }

    [Fact]
    public void VideoShowsOnlyTheRewardedVideo()
    {
        // The rewarded video leaves the full-screen turn unchanged, so the next Ad is still the
        // video ad.
        string printed = Run("Video");
        Assert.Contains("AdMob rewarded video shown", printed);
        Assert.DoesNotContain("Unity Ads video", printed);
        // The full-screen ads' turn is left as it was.
        Assert.Contains("Unity Ads video", Run("Ad"));
    }

    [Fact]
    public void OneBackKeyPressReArmsAfterThreeSeconds()
    {
        // A second press is ignored until the three-second timer finishes, which is at 3.1 s but
        // not at 2.9 s.
        Assert.Contains("Back Button pressed for the first time", Run("key Escape"));
        Assert.DoesNotContain("Timer finished", Run("wait 2.9"));
        Assert.Contains("Timer finished", Run("wait 0.2"));
        Assert.Contains("Back Button pressed for the first time", Run("key Escape"));
    }
}
