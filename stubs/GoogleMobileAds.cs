// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): no ad server can be reached
// here, so every banner loads a test ad, whose OnAdLoaded arrives through AdResults.Deliver().
using System;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class BannerView
    {
        private readonly string unitId;
        private readonly AdPosition position;
        private bool destroyed;
        public event EventHandler<EventArgs> OnAdLoaded;

        public BannerView(string adUnitId, AdSize adSize, AdPosition adPosition)
        {
            unitId = adUnitId;
            position = adPosition;
        }

        public void LoadAd(AdRequest request)
        {
            AdResults.Post(() =>
            {
                if (destroyed) return;
                Console.WriteLine("AdMob test banner shown at " + position + " (" + unitId + ")");
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            });
        }

        /// <summary>
        /// This only prints. The real banner view is taken off the screen and can be brought back
        /// with Show, which this stub lacks.
        /// </summary>
        public void Hide()
        {
            if (!destroyed) Console.WriteLine("AdMob banner hidden at " + position);
        }

        public void Destroy()
        {
            destroyed = true;
            Console.WriteLine("AdMob banner destroyed at " + position);
        }
    }
}
