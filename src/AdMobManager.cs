/*
 * Wraps the AdMobPlugin on the same GameObject. Start publishes a static instance, creates a smart
 * banner with an interstitial unit and requests an ad. The public methods show or hide the banner,
 * or request an interstitial, only while the stored isGameAdsFree flag is 0.
 */
using UnityEngine;

public class AdMobManager : MonoBehaviour {
    public static AdMobManager instance;
    
    private const string AD_UNIT_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
    private const string INTERSTITIAL_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";
    private static Vector2 BUTTON_SIZE = new Vector2(100, 50);

    private Rect buttonPositionShowAds;
    private Rect buttonPositionHideAds;
    private Rect buttonPositionShowInterstitial;

    private AdMobPlugin admob;

    void Start()
    {
        // Start must run before other scripts use instance or call the public methods, since admob
        // is only assigned here.
        instance = this;
        admob = GetComponent<AdMobPlugin>();

        admob.CreateBanner(AD_UNIT_ID, AdMobPlugin.AdSize.SMART_BANNER, false, INTERSTITIAL_ID, false);

        admob.RequestAd();

        // Centres a BUTTON_SIZE rect on screen. On an 800x480 screen it sits at (350, 215), and
        // the hide rect starts 75 pixels lower, at y 290.
        buttonPositionShowAds = new Rect(
        (Screen.width - BUTTON_SIZE.x) / 2,
        (Screen.height - BUTTON_SIZE.y) / 2,
        BUTTON_SIZE.x,
        BUTTON_SIZE.y);
        buttonPositionHideAds = new Rect(
        buttonPositionShowAds.x,
        buttonPositionShowAds.y + BUTTON_SIZE.y * 3f / 2f,
        buttonPositionShowAds.width,
        buttonPositionShowAds.height);
    }

    public void ShowBannerAd_AdMob()
    {
        // A missing key reads as 0, so ads run unless the flag was stored as non-zero.
        if(PlayerPrefs.GetInt("isGameAdsFree") == 0)
        {
        print("ShowBanner");
        admob.ShowBanner();
        GLOBALS.isBannerAdRunning = true;
        }
    }

    public void HideBannerAd_AdMob()
    {
        if (PlayerPrefs.GetInt("isGameAdsFree") == 0)
        {
            print("HideBanner");
            admob.HideBanner();
        }
    }
    public void ShowInterstialAd_AdMob()
    {
        if (PlayerPrefs.GetInt("isGameAdsFree") == 0)
        {
            print("Show Interstial");
            // Only requests the interstitial; this method makes no separate show call.
            admob.RequestInterstitial();
        }
    }

}
