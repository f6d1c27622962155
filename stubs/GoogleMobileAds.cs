// Stand-in for the ad network's SDK: ad services are not rebuilt here. It holds only what the
// scripts call. An ad is loaded once LoadAd is called and used up when shown; showing writes one
// line, and a rewarded ad then pays its reward as if it was watched to the end.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class Reward
    {
    }

    /// <summary>
    /// What both kinds of ad share: loaded by LoadAd, used up by Show.
    /// </summary>
    public abstract class Ad
    {
        readonly string adUnitId;
        bool loaded;

        protected Ad(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public virtual void Show()
        {
            loaded = false;
            Console.WriteLine("ad shown: " + GetType().Name + " " + adUnitId);
        }
    }

    public class InterstitialAd : Ad
    {
        public InterstitialAd(string adUnitId) : base(adUnitId)
        {
        }
    }

    public class RewardedAd : Ad
    {
        public event EventHandler<Reward> OnUserEarnedReward;

        public RewardedAd(string adUnitId) : base(adUnitId)
        {
        }

        public override void Show()
        {
            base.Show();
            OnUserEarnedReward?.Invoke(this, new Reward());
        }
    }
}
