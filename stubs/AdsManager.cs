// Stand-in for the ad services (AdMob, Unity Ads, Heyzap, Vungle, Facebook), which are not rebuilt:
// nothing is fetched or shown; each request prints one line.
using System;

public class AdsManager
{
    public static AdsManager Instance = new AdsManager();

    public static string AdmobBannerIdTop, AdmobBannerIdBottom, AdmobBannerIdLeft, AdmobBannerIdRight,
        AdmobInterstitialId, AdmobNativeExpressIdAtBottomLeft, AdmobNativeExpressIdAtBottomRight,
        AdmobrewardBasedVideoId, FacebookInterstitialId, FacebookBannerId;

    static void Ad(string line) => Console.WriteLine("Ad: " + line);

    public void LoadAdmobInterstitial() => Ad("AdMob interstitial load " + AdmobInterstitialId);
    public void ShowAdmobInterstitial() => Ad("AdMob interstitial show " + AdmobInterstitialId);
    public void LoadAdmobRewardBasedVideo() => Ad("AdMob rewarded video load " + AdmobrewardBasedVideoId);
    public void ShowAdmobRewardBasedVideo() => Ad("AdMob rewarded video show " + AdmobrewardBasedVideoId);
    public void ShowAdmobSmallBannerTopLeft() => Ad("AdMob small banner top-left show");
    public void ShowAdmobSmallBannerTopRight() => Ad("AdMob small banner top-right show");
    public void HideAdmobSmallBannerAtTopLeft() => Ad("AdMob small banner top-left hide");
    public void HideAdmobSmallBannerAtTopRight() => Ad("AdMob small banner top-right hide");
    public void ShowAdmobLargeBannerAtBottomLeft() => Ad("AdMob large banner bottom-left show");
    public void ShowAdmobLargeBannerAtBottomRight() => Ad("AdMob large banner bottom-right show");
    public void HideAdmobLargeBannerAtBottomLeft() => Ad("AdMob large banner bottom-left hide");
    public void HideAdmobLargeBannerAtBottomRight() => Ad("AdMob large banner bottom-right hide");
    public void ShowAdmobNativeExpressAdViewAtBottomLeft() => Ad("AdMob native bottom-left show " + AdmobNativeExpressIdAtBottomLeft);
    public void InitUnityadd(string id) => Ad("Unity Ads init " + id);
    public void ShowUnityAds() => Ad("Unity Ads video show");
    public void ShowUnityAndApplovinRewardedVideo() => Ad("Unity/AppLovin rewarded video show");
    public void InitHeyzapAds(string id) => Ad("Heyzap init " + id);
    public void ShowHeyzapAds() => Ad("Heyzap interstitial show");
    public void LoadVungleDefault() => Ad("Vungle default load");
    public void VungleDefault() => Ad("Vungle default show");
    public void LoadVungleIntertital() => Ad("Vungle interstitial load");
    public void VungleIntertital() => Ad("Vungle interstitial show");
    public void LoadVungleRewarded() => Ad("Vungle rewarded load");
    public void Vunglerewarded() => Ad("Vungle rewarded show");
    public void LoadFacebookInterstitial() => Ad("Facebook interstitial load " + FacebookInterstitialId);
    public void ShowFacebookInterstitial() => Ad("Facebook interstitial show " + FacebookInterstitialId);
    public void ShowFacebookBanner() => Ad("Facebook banner show " + FacebookBannerId);
    public void HideFacebookBanner() => Ad("Facebook banner hide " + FacebookBannerId);
    public void ShowGameLoadingAds() => Ad("game loading ad show");
    public void ShowUnityVungleFB_IntersitialAds() => Ad("Unity/Vungle/Facebook interstitial show");
    public void ShowLevelPauseCompleteQuitAds(string type) => Ad("level pause/complete/quit ad show " + type);
}

public class NativeAdTest_Left
{
    public static string FacebookNativeIdLeft;
}

public class NativeAdTest_Right
{
    public static string FacebookNativeIdRight;
}
