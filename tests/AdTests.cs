/*
 * Checks the rewarded video's diamond reward and its not-available notice, a revive that carries a
 * round's score on, and the quit interstitial stopping once ads are removed. Ads and events are
 * counted from the lines the run prints.
 */
using UnityEngine;
using Xunit;

public class AdTests : MenuTest
{
    [Fact]
    public void VideoGivesFiftyDiamondsAndASecondOneShowsTheNotice()
    {
        Run("ShowRewardBasedVideo");
        Assert.Equal("50", menu.daimondplace.text);
        Assert.Equal(50, PlayerPrefs.GetInt("Daimonds"));
        Assert.True(menu.RewardImage.activeSelf);
        Run("wait 1");
        Assert.False(menu.RewardImage.activeSelf);

        Run("ShowRewardBasedVideo");
        Assert.Equal("50", menu.daimondplace.text);
        Assert.True(menu.adnot.activeSelf);
        // Each ad loads once a scene load, so the second video is not loaded. Its notice is still
        // on after 2.5 s and off by 3 s.
        Run("wait 2.5");
        Assert.True(menu.adnot.activeSelf);
        Run("wait 0.5");
        Assert.False(menu.adnot.activeSelf);
    }

    [Fact]
    public void ReviveLetsTheRoundGoOnWithItsScore()
    {
        Run("ModetoAfterMode 2", "Play", "hit", "miss", "reviveCall", "hit", "hit", "miss");
        Assert.Equal(1, Printed("event Revive "));
        Assert.Equal(0, Printed("event plus50Reward"));
        Assert.Equal(3, PlayerPrefs.GetInt("BBScore"));
        Run("Home");
        Assert.Equal("3", menu.daimondplace.text);
    }

    [Fact]
    public void QuitPanelShowsAnInterstitialUntilAdsAreRemoved()
    {
        Run("ModetoQuit");
        Assert.Equal(1, Printed("ad shown: InterstitialAd quit-interstitial"));

        // Called directly, as the billing host does, to set RemoveAds. After a restart reloads the
        // ads, the only "ad shown" line is the earlier one.
        menu.InappFivek();
        host = Start(1280);
        Run("ModetoQuit", "Pause", "Pause");
        Assert.Equal(1, Printed("ad shown"));
    }
}
