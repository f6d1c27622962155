using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The menu's ad object. Start requests one interstitial for the quit panel, one for the second
/// pause and one rewarded video, once a scene load; nothing is requested again after showing. The
/// video's reward is 50 diamonds, or a revive of mmobj's round when Notdaimonds is set.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public MyManager mmobj;
    public bool Notdaimonds;
    public UIController uiobj;
    InterstitialAd interstitial, interstitialPause;
    RewardedAd rewardedAd;
    void Start()
    {
        interstitial = new InterstitialAd("quit-interstitial");
        interstitial.LoadAd(new AdRequest.Builder().Build());
        interstitialPause = new InterstitialAd("pause-interstitial");
        interstitialPause.LoadAd(new AdRequest.Builder().Build());
        rewardedAd = new RewardedAd("rewarded-video");
        rewardedAd.OnUserEarnedReward += HandleUserEarnedReward;
        rewardedAd.LoadAd(new AdRequest.Builder().Build());
    }
    public void ShowInterstitial()
    {
        ShowUnlessRemoved(interstitial);
    }
    public void ShowInterstitialPause()
    {
        ShowUnlessRemoved(interstitialPause);
    }
    // A purchase sets "RemoveAds" to 1, and then no interstitial is shown.
    void ShowUnlessRemoved(InterstitialAd ad)
    {
        if (ad.IsLoaded() && PlayerPrefs.GetInt("RemoveAds") != 1)
        {
            ad.Show();
        }
    }
    public void ShowRewardBasedVideo()
    {
        if (rewardedAd.IsLoaded())
        {
            rewardedAd.Show();
        }
        else
        {
            uiobj.adnotav();
        }
    }
    void HandleUserEarnedReward(object sender, Reward args)
    {
        if (Notdaimonds)
        {
            Notdaimonds = false;
            mmobj.Play();
            uiobj.ReviveRewardAdEventLog();
        }
        else
        {
            uiobj.Plus50Reward();
        }
    }
}
