/*
 * Tests drive the menu with command strings passed to Run, then check its panels, text fields,
 * stored PlayerPrefs values and counts from Printed. Each round starts with a mode choice and
 * Play, and its score reaches the diamond and score fields only after a miss and Home.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : MenuTest
{
    /// <summary>
    /// Plays a full round with that many hits, and the closing miss and Home return to the menu.
    /// </summary>
    void PlayRound(int mode, int hits)
    {
        Run("ModetoAfterMode " + mode, "Play");
        Run(Enumerable.Repeat("hit", hits).ToArray());
        Run("miss", "Home");
    }

    [Fact]
    public void RoundScoreReachesTheDiamondsAndTheBestScoreIsKept()
    {
        Run("ModetoAfterMode 1", "Play");
        Assert.True(menu.CricketBat.activeSelf);
        Assert.True(menu.CricketBall.activeSelf);
        Assert.True(menu.CGamePanel.activeSelf);
        Run("hit", "hit", "hit", "miss");
        Assert.Equal(3, PlayerPrefs.GetInt("Score"));
        Run("Home");
        Assert.Equal("3", menu.daimondplace.text);
        Assert.Equal("3", menu.CLastScorePlace.text);
        Assert.Equal("3", menu.CBestScorePlace.text);
        Assert.Equal("3", menu.MainBestScorePlace.text);
        Assert.Equal(0, PlayerPrefs.GetInt("Score"));
        Assert.True(menu.ModePanel.activeSelf);
        Assert.Equal(1, Printed("event Score10 Score=3"));

        // Diamonds add up across rounds, so 3 + 1 = 4, while the last score becomes 1 and the best
        // stays 3.
        PlayRound(1, 1);
        Assert.Equal("4", menu.daimondplace.text);
        Assert.Equal("1", menu.CLastScorePlace.text);
        Assert.Equal("3", menu.CBestScorePlace.text);
        Assert.Equal("3", menu.MainBestScorePlace.text);

        // In mode 4, 2 hits set TTBestScorePlace without changing the main best of 3 or the mode 1
        // last score.
        PlayRound(4, 2);
        Assert.Equal("2", menu.TTBestScorePlace.text);
        Assert.Equal("3", menu.MainBestScorePlace.text);
        Assert.Equal("1", menu.CLastScorePlace.text);
    }

    [Fact]
    public void MissOnTheModeListSavesNothing()
    {
        // Returning to the mode list before the miss means the hit is never stored.
        Run("ModetoAfterMode 3", "Play", "hit", "AftermodeToMode", "miss");
        Assert.Equal(0, PlayerPrefs.GetInt("Score"));
        Assert.Equal(0, PlayerPrefs.GetInt("TLScore"));
        Assert.Equal(0, PlayerPrefs.GetInt("BestScore"));
    }

    [Theory]
    [InlineData(10, "Score10")]
    [InlineData(11, "Score20")]
    [InlineData(101, "Score150")]
    [InlineData(200, "Score200")]
    [InlineData(201, null)]
    public void ScoreSendsItsBucketEvent(int hits, string bucket)
    {
        PlayRound(2, hits);
        Assert.Equal(hits.ToString(), menu.daimondplace.text);
        // At most one Score event may print, and at 201 hits none does.
        Assert.Equal(bucket == null ? 0 : 1, Printed("event Score"));
        Assert.Equal(bucket == null ? 0 : 1, Printed("event " + bucket + " Score=" + hits));
    }

    [Fact]
    public void PauseStopsTheRoundAndResumeClearsTheDragASecondLater()
    {
        Run("ModetoAfterMode 3", "Play", "Pause");
        Rigidbody ball = menu.TennisBall.GetComponent<Rigidbody>();
        Assert.False(menu.TennisBall.activeSelf);
        Assert.False(menu.TennisRacket.activeSelf);
        Assert.Equal(30f, ball.drag);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.True(menu.PausePanel.activeSelf);

        // A hit while paused must not score.
        Run("wait 5", "hit", "Resume");
        Assert.True(menu.TennisBall.activeSelf);
        Assert.False(menu.PausePanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.Equal(0, menu.tennismanager.score);
        // Drag stays at 30 half a second after Resume and clears only after a full second.
        Run("wait 0.5");
        Assert.Equal(30f, ball.drag);
        Run("wait 0.5");
        Assert.Equal(0f, ball.drag);

        Assert.Equal(0, Printed("ad shown"));
        // Three pauses in all give exactly one interstitial.
        Run("Pause", "Resume", "Pause");
        Assert.Equal(1, Printed("ad shown: InterstitialAd pause-interstitial"));

        // Turning sound off while paused keeps audio paused after Resume.
        Run("SoundFuncClicked", "Resume");
        Assert.True(AudioListener.pause);
    }
}
