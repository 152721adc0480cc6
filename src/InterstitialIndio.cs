using UnityEngine;
using GoogleMobileAds.Api;

public class InterstitialIndio : MonoBehaviour
{
    private InterstitialAd interstitial;

    void Start()
    {
        string appId = "ca-app-pub-0000000000000000~0000000000";
        MobileAds.Initialize(appId);

        RequestInterstitialAds();
    }

    /// <summary>
    /// Does nothing if no ad has loaded yet; after it shows, a new one is requested right away, and
    /// the shown one is destroyed once the player closes it.
    /// </summary>
    public void showInterstitialAd()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            InterstitialAd mostrado = interstitial;
            mostrado.OnAdClosed += (sender, args) => mostrado.Destroy();

            RequestInterstitialAds();
        }
    }

    private void RequestInterstitialAds()
    {

        string adUnitId = "ca-app-pub-0000000000000000/1111111111";

        // Initialize an InterstitialAd.
        this.interstitial = new InterstitialAd(adUnitId);

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();

        // Load the interstitial with the request.
        this.interstitial.LoadAd(request);
    }
}
