// Stand-in for the Google Mobile Ads SDK: no network; an ad that is asked for loads at once, a shown
// interstitial is closed at the end of the next frame, and loading, showing and destroying are told
// to the host through Engine.events.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) { }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    /// <summary>The position is the game's AdPosition, which lives beside the game's scripts.</summary>
    public class BannerView
    {
        readonly AdSize size;
        readonly Enum position;

        public BannerView(string adUnitId, AdSize adSize, Enum position)
        {
            size = adSize;
            this.position = position;
        }

        public void LoadAd(AdRequest request) => Engine.events.Add($"ad banner {size.Width}x{size.Height} loaded at {position}");

        public void Destroy() => Engine.events.Add("ad banner destroyed");
    }

    public class InterstitialAd
    {
        bool loaded;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Engine.events.Add("ad interstitial loaded");
        }

        public event EventHandler<EventArgs> OnAdClosed;

        public bool IsLoaded() => loaded;

        /// <summary>The player looks at the ad for a frame, then closes it.</summary>
        public void Show()
        {
            if (!loaded) return;
            Engine.events.Add("ad interstitial shown");
            Engine.atFrameEnd.Add(() => OnAdClosed?.Invoke(this, EventArgs.Empty));
        }

        public void Destroy()
        {
            loaded = false;
            Engine.events.Add("ad interstitial destroyed");
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }
}
