/*
 * Checks UIController through Host commands: saved defaults and reload, side bars on a wide
 * screen, choosing a sport, the four ball stores, settings, language, purchases, links, the rate
 * prompt and the quit panel. Each test starts from cleared prefs with a started host 1280 wide. A
 * test that needs other saved values sets prefs and calls Start again, so Awake and Start read
 * them. Printed counts the event and open lines these calls wrote, across the whole test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : MenuTest
{
    [Fact]
    public void FirstStartWritesDefaultsAndALaterStartShowsWhatWasSaved()
    {
        Assert.Equal("0", menu.daimondplace.text);
        Assert.Equal("Play", menu.TranslationTexts[0].text);
        Assert.Equal("on", menu.Soundtextplace.text);
        Assert.Equal("0", menu.TTLastScorePlace.text);
        // The first ball of each sport is owned from the first start.
        Assert.All(new[] { "c1", "b1", "t1", "tt1" }, key => Assert.Equal(1, PlayerPrefs.GetInt(key)));
        Assert.False(menu.CBLOCKS[0].activeSelf);
        Assert.True(menu.TTBOPEN[0].activeSelf);
        // The owned, selected slot shows its lock at scale 1.1, while other slots stay at 1.
        Assert.Equal(1.1f, menu.BBLOCKS[0].transform.localScale.x);
        Assert.Equal(menu.TennisBallColorsRange[0], menu.Tballmat.color);

        // The prefs are set after the first start, and a fresh start reads them. Lang 2 is the
        // third language in Words, so "Jouer", and Sound 1 shows "de" and pauses the listener.
        PlayerPrefs.SetInt("Daimonds", 300);
        PlayerPrefs.SetInt("Lang", 2);
        PlayerPrefs.SetInt("Sound", 1);
        host = Start(1280);
        Assert.Equal("300", menu.daimondplace.text);
        Assert.Equal("Jouer", menu.TranslationTexts[0].text);
        Assert.Equal("de", menu.Soundtextplace.text);
        Assert.True(AudioListener.pause);
    }

    [Fact]
    public void WideScreenMovesAndTurnsTheSideBars()
    {
        Assert.Equal(0f, menu.rightbar.localPosition.z);
        // At 1280 the bar's z stays 0, and at 1500 the bars move and turn to the expected values.
        host = Start(1500);
        Assert.Equal(0.747f, menu.rightbar.localPosition.z);
        Assert.Equal(-0.779f, menu.leftbar.localPosition.z);
        Assert.Equal(23.92f, menu.rrightbar.localEulerAngles.y);
        Assert.Equal(-0.47f, menu.lleftbar.localPosition.z);
    }

    [Fact]
    public void ChoosingASportShowsItsScreenAndSendsItsFirstOpenEventOnce()
    {
        // Argument 2 is baseball: the trigger's value becomes 2 and the ad script's mmobj becomes
        // the baseball manager.
        Run("ModetoAfterMode 2");
        Assert.True(menu.BaseBallMode.activeSelf);
        Assert.True(menu.AfterModePanel.activeSelf);
        Assert.False(menu.ModePanel.activeSelf);
        Assert.Equal(2, host.gameover.value);
        Assert.Same(menu.BaseballManager, host.ads.mmobj);

        Run("AftermodeToMode");
        Assert.True(menu.ModePanel.activeSelf);
        Assert.False(menu.BaseBallMode.activeSelf);
        // Back on the mode list the trigger's value is 0, so a miss there changes no score.
        Assert.Equal(0, host.gameover.value);

        // Baseball chosen a second time sends no second BMode event, while table tennis sends its
        // own event once.
        Run("ModetoAfterMode 2", "AftermodeToMode", "ModetoAfterMode 4");
        Assert.Equal(1, Printed("event BMode "));
        Assert.Equal(1, Printed("event TTMode "));
    }

    [Fact]
    public void BuyingALockedBallCostsTwoHundredAndAnOwnedOneIsReselectedFree()
    {
        // 450 less the 200 price leaves 250. Slot 3 sets key c3, while the selection CBC is
        // zero-based, so it reads 2.
        PlayerPrefs.SetInt("Daimonds", 450);
        host = Start(1280);
        Run("ModetoAfterMode 1", "ToStore", "CricketBallbuy 3");
        Assert.True(menu.CricketStore.activeSelf);
        Assert.Equal("250", menu.daimondplace.text);
        Assert.Equal(1, PlayerPrefs.GetInt("c3"));
        Assert.Equal(2, PlayerPrefs.GetInt("CBC"));
        Assert.False(menu.CBLOCKS[2].activeSelf);
        Assert.True(menu.CBOPEN[2].activeSelf);
        Assert.Equal(1.1f, menu.CBLOCKS[2].transform.localScale.x);
        Assert.Equal(1f, menu.CBLOCKS[0].transform.localScale.x);
        Assert.Equal(menu.CricketBallColorsRange[2], menu.Cballmat.color);
        Assert.Equal(1, Printed("event CBallBuy Daimonds=250"));

        // Slot 1 is owned, so choosing it costs nothing, selects index 0 and sends no second buy
        // event.
        Run("CricketBallbuy 1");
        Assert.Equal("250", menu.daimondplace.text);
        Assert.Equal(0, PlayerPrefs.GetInt("CBC"));
        Assert.Equal(menu.CricketBallColorsRange[0], menu.Cballmat.color);
        Assert.Equal(1, Printed("event CBallBuy"));

        Run("FromStore");
        Assert.False(menu.StorePanel.activeSelf);
        Assert.True(menu.CricketMode.activeSelf);
    }

    /// <summary>
    /// Slot 9 in each other store: 200 becomes 0, the store's own key gets 9, its selection becomes
    /// 8, and c9 stays unset.
    /// </summary>
    [Theory]
    [InlineData("BaseBallbuy", "b", "BBC", "BBallBuy")]
    [InlineData("tennisBallbuy", "t", "TBC", "TBallBuy")]
    [InlineData("TTBallbuy", "tt", "TTBC", "TTBallBuy")]
    public void EachStoreSellsItsOwnBalls(string buy, string key, string selected, string buyEvent)
    {
        PlayerPrefs.SetInt("Daimonds", 200);
        host = Start(1280);
        Run(buy + " 9");
        Assert.Equal("0", menu.daimondplace.text);
        Assert.Equal(1, PlayerPrefs.GetInt(key + "9"));
        Assert.Equal(0, PlayerPrefs.GetInt("c9"));
        Assert.Equal(8, PlayerPrefs.GetInt(selected));
        Assert.Equal(1, Printed("event " + buyEvent + " Daimonds=0"));
    }

    [Fact]
    public void LockedBallBelowTwoHundredDiamondsStaysLocked()
    {
        // One diamond short of the price leaves everything as it was.
        PlayerPrefs.SetInt("Daimonds", 199);
        host = Start(1280);
        Run("ModetoAfterMode 1", "ToStore", "CricketBallbuy 2");
        Assert.Equal("199", menu.daimondplace.text);
        Assert.Equal(0, PlayerPrefs.GetInt("c2"));
        Assert.Equal(0, PlayerPrefs.GetInt("CBC"));
        Assert.True(menu.CBLOCKS[1].activeSelf);
        Assert.Equal(0, Printed("event CBallBuy"));
    }

    [Fact]
    public void SettingsShowTheSportsSliderAndSwitchTheSound()
    {
        // Table tennis (4) shows only SliderTT and hides its mode screen while settings are open,
        // and FromSettings undoes both.
        Run("ModetoAfterMode 4", "Tosettings");
        Assert.True(menu.SettingPanel.activeSelf);
        Assert.True(menu.SliderTT.activeSelf);
        Assert.False(menu.SliderC.activeSelf);
        Assert.False(menu.Tabletennismode.activeSelf);

        // Sound 1 means off and pauses the listener; a second click sets 0 and plays again.
        Run("SoundFuncClicked");
        Assert.Equal("off", menu.Soundtextplace.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        Assert.True(AudioListener.pause);
        Run("SoundFuncClicked");
        Assert.Equal("on", menu.Soundtextplace.text);
        Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
        Assert.False(AudioListener.pause);

        Run("FromSettings");
        Assert.False(menu.SliderTT.activeSelf);
        Assert.True(menu.Tabletennismode.activeSelf);
    }

    [Fact]
    public void LanguageGoesRoundTheSevenWithTheNextOnesLabel()
    {
        // The button's label names the next language: at Lang 0, element 1 is on.
        Assert.True(menu.Langtexts[1].activeSelf);
        Run("languageButtonClick");
        Assert.Equal("开始", menu.TranslationTexts[0].text);
        Assert.Equal("商店", menu.TranslationTexts[1].text);
        Assert.Equal(1, PlayerPrefs.GetInt("Lang"));
        Assert.Equal(new[] { 2 }, Enumerable.Range(0, 7).Where(n => menu.Langtexts[n].activeSelf));

        // Six clicks in all reach Lang 6, the Japanese words, and the label wraps to element 0.
        // The seventh goes back to English and Lang 0.
        Run("languageButtonClick", "languageButtonClick", "languageButtonClick", "languageButtonClick", "languageButtonClick");
        Assert.Equal("プレイ", menu.TranslationTexts[0].text);
        Assert.True(menu.Langtexts[0].activeSelf);
        Assert.False(menu.Langtexts[6].activeSelf);

        Run("languageButtonClick");
        Assert.Equal("Play", menu.TranslationTexts[0].text);
        Assert.Equal(0, PlayerPrefs.GetInt("Lang"));
        Assert.True(menu.Langtexts[1].activeSelf);
    }

    [Fact]
    public void PurchasesGiveDiamondsOrEveryBallAndRemoveAdsOnlyWhenTheBillingHostCalls()
    {
        // As commands these only print "purchase not paid" and change nothing.
        Run("InappFivek", "inappEverything");
        Assert.Equal("0", menu.daimondplace.text);
        Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds"));
        Assert.Equal(0, PlayerPrefs.GetInt("c9"));

        menu.InappFivek();
        Assert.Equal("5000", menu.daimondplace.text);
        Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));

        // RemoveAds is reset first so the test shows inappEverything sets it too; all 36 ball keys
        // become 1 and CBC stays 0.
        PlayerPrefs.SetInt("RemoveAds", 0);
        menu.inappEverything();
        Assert.All(new[] { "c", "b", "t", "tt" }, key => Assert.All(Enumerable.Range(1, 9), n => Assert.Equal(1, PlayerPrefs.GetInt(key + n))));
        Assert.All(menu.TTBLOCKS, slot => Assert.False(slot.activeSelf));
        Assert.All(menu.BBOPEN, slot => Assert.True(slot.activeSelf));
        Assert.Equal(0, PlayerPrefs.GetInt("CBC"));
        Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
    }

    [Theory]
    [InlineData("Facebook", "https://www.facebook.com/", null)]
    [InlineData("Web", "http://www.gamestudio.example/", null)]
    [InlineData("RateUs", "https://play.google.com/store/apps/details?id=com.example.bat.ball", "RateUS")]
    [InlineData("DrivingSchool", "https://play.google.com/store/apps/details?id=com.example.real.drivingschool", "CityDrivingSchool")]
    [InlineData("BUSDrivingSchool", "https://play.google.com/store/apps/details?id=com.example.Bus.driving", "BusSchool")]
    [InlineData("RealParking", "https://play.google.com/store/apps/details?id=com.example.carparking", "RealParking")]
    [InlineData("fifthparking", "https://play.google.com/store/apps/details?id=com.example.fifth.wheel", "fifthparking")]
    public void LinksOpenTheirUrlAndSendTheirEventOncePerInstall(string link, string url, string linkEvent)
    {
        // Two clicks, a restart and one more click give three opens. The event is sent once across
        // restarts, and rows with null expect no event line.
        Run(link, link);
        host = Start(1280);
        Run(link);
        Assert.Equal(3, Printed("open " + url));
        Assert.Equal(linkEvent == null ? 0 : 1, Printed("event " + linkEvent + " "));
    }

    [Fact]
    public void DismissingTheRatePromptSetsShowrateTwiceThenLeavesItAlone()
    {
        // Each of the first two dismissals takes 10 off showrate. With showrate at 5 it stays, and
        // Ratecv reads 3 after three clicks.
        Run("RateCross");
        Assert.Equal(-10, PlayerPrefs.GetInt("showrate"));
        Run("RateCross");
        Assert.Equal(-20, PlayerPrefs.GetInt("showrate"));
        PlayerPrefs.SetInt("showrate", 5);
        Run("RateCross");
        Assert.Equal(5, PlayerPrefs.GetInt("showrate"));
        Assert.Equal(3, PlayerPrefs.GetInt("Ratecv"));
    }

    [Fact]
    public void QuitPanelGoesBackOrQuitsWithTheQuitEvent()
    {
        Run("ModetoQuit");
        Assert.True(menu.QuitPanel.activeSelf);
        Assert.False(menu.ModePanel.activeSelf);
        Run("QuittoMode");
        Assert.False(menu.QuitPanel.activeSelf);
        Assert.True(menu.ModePanel.activeSelf);
        Assert.False(Application.quitRequested);

        // QuitYes sets quitRequested, which ends Program's loop, and sends the Quit event with the
        // diamond count.
        Run("QuitYes");
        Assert.True(Application.quitRequested);
        Assert.Equal(1, Printed("event Quit Daimonds=0"));
    }
}
