// Stand-in for the Amazon Mobile Ads plug-in (com.amazon.mas.cpt.ads). No ad server can be reached
// here: a floating banner loads only as a test ad, after EnableTesting(true), and only when it came
// from CreateFloatingBannerAd; any other load fails. Answers arrive through AdResults.Deliver().
using System;

namespace com.amazon.mas.cpt.ads
{
    public enum Dock { TOP, BOTTOM }
    public enum HorizontalAlign { CENTER }
    public enum AdFit { FIT_AD_SIZE }

    public class Placement
    {
        public Dock Dock;
        public HorizontalAlign HorizontalAlign;
        public AdFit AdFit;
    }

    public class Ad
    {
        internal Placement placement; // set only by CreateFloatingBannerAd
        internal bool shown;
    }

    public class ApplicationKey { public string StringValue; }
    public class ShouldEnable { public bool BooleanValue; }

    public interface IAmazonMobileAds
    {
        void AddAdFailedToLoadListener(Action<Ad> listener);
        void AddAdLoadedListener(Action<Ad> listener);
        void SetApplicationKey(ApplicationKey key);
        void RegisterApplication();
        void EnableTesting(ShouldEnable enable);
        void EnableGeoLocation(ShouldEnable enable);
        Ad CreateFloatingBannerAd(Placement placement);
        void LoadAndShowFloatingBannerAd(Ad ad);
        void CloseFloatingBannerAd(Ad ad);
    }

    public class AmazonMobileAdsImpl : IAmazonMobileAds
    {
        public static IAmazonMobileAds Instance { get; } = new AmazonMobileAdsImpl();

        private event Action<Ad> failedToLoad;
        private event Action<Ad> loaded;
        private string applicationKey;
        private bool registered, testing, geoLocation;

        public void AddAdFailedToLoadListener(Action<Ad> listener) { failedToLoad += listener; }
        public void AddAdLoadedListener(Action<Ad> listener) { loaded += listener; }
        public void SetApplicationKey(ApplicationKey key) { applicationKey = key.StringValue; }
        public void RegisterApplication() { registered = true; }
        public void EnableTesting(ShouldEnable enable) { testing = enable.BooleanValue; }
        public void EnableGeoLocation(ShouldEnable enable) { geoLocation = enable.BooleanValue; }

        public Ad CreateFloatingBannerAd(Placement placement) { return new Ad { placement = placement }; }

        public void LoadAndShowFloatingBannerAd(Ad ad)
        {
            bool loads = testing && ad?.placement != null;
            AdResults.Post(() =>
            {
                if (loads)
                {
                    ad.shown = true;
                    Console.WriteLine("Amazon test banner shown at " + ad.placement.Dock);
                    loaded?.Invoke(ad);
                }
                else
                {
                    Console.WriteLine("Amazon banner failed to load");
                    failedToLoad?.Invoke(ad);
                }
            });
        }

        public void CloseFloatingBannerAd(Ad ad)
        {
            if (ad == null || !ad.shown) return;
            ad.shown = false;
            Console.WriteLine("Amazon banner closed at " + ad.placement.Dock);
        }
    }
}
