using UnityEngine;
using GoogleMobileAds.Api;

public class BannerPanelConfig : MonoBehaviour
{
    private BannerView bannerView;

    /// <summary>
    /// The SDK is initialized in Awake so it is ready before Start requests the banner.
    /// </summary>
    void Awake()
    {
        string appId = "ca-app-pub-0000000000000000~0000000000";
        MobileAds.Initialize(appId);
    }

    void Start()
    {
        RequestBanner();
    }

    private void RequestBanner()
    {
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
        // Create a 320x50 banner at the top of the screen.
        this.bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();

        // Load the banner with the request.
        this.bannerView.LoadAd(request);
    }

    /// <summary>
    /// Destroys the native banner when disabled; Start runs once, so enabling the object again does
    /// not bring it back.
    /// </summary>
    void OnDisable()
    {
        bannerView.Destroy();
    }
}
