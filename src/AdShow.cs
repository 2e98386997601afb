/*
 * Gives UI code one reachable object whose public methods each forward a single call to
 * AdsManager.Instance. These cover AdMob banners, interstitials and reward videos, plus Vungle,
 * Unity, Heyzap and Facebook ads and scene loads. It also watches a pause panel and, when the Ads
 * preference is 0, hides the panel a few seconds after it appears.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AdShow : MonoBehaviour
{
    /// <summary>
    /// This is set in Start, not Awake, so Instance is null for any caller that reads it before
    /// this object's Start has run. A second AdShow would overwrite it.
    /// </summary>
    private static AdShow instance;

    public GameObject pausepanel;

    public static AdShow Instance
    {
        get
        {
            return instance;
        }
    }


    void Start ()
	{
        instance = this;
    }

    /// <summary>
    /// Only reached by name through the Invoke in Update.
    /// </summary>
    void DisablePausePanel()
    {
        pausepanel.SetActive(false);
    }
    public void ShowAdmobLargeBannerAtLeft()
	{
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
	}

	public void ShowAdmobLargeBannerAtRight ()
	{
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }

	public void HideAdmobLargeBannerAtLeft ()
	{
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
	}

	public void HideAdmobLargeBannerAtRight ()
	{
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
    }
    public void HideAdmobsmallBannerAtLeft()
    {
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
    }

    public void HideAdmobsmallBannerAtRight()
    {
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
    }
    public void ShowAdmobsmallBannerAtLeft()
    {
        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
    }

    public void ShowAdmobsmallBannerAtRight()
    {
        AdsManager.Instance.ShowAdmobSmallBannerTopRight();
    }


    /// <summary>
    /// While the panel stays active and Ads is 0, each frame queues another DisablePausePanel call
    /// 5 seconds out. The first call to fire hides the panel, so it closes about 5 seconds after
    /// opening. Calls still queued at that point just set it inactive again.
    /// </summary>
    void Update ()
	{
        if (!pausepanel.activeSelf)
        {
            return;
        }
        else if (pausepanel.activeSelf && PlayerPrefs.GetInt("Ads")==0)
        {
            Invoke("DisablePausePanel",5);
        }
        
    }
	
    public void LoadInterstitial()
    {
        AdsManager.Instance.LoadAdmobInterstitial();
    }
	public void ShowInterstitial ()
	{
        AdsManager.Instance.ShowAdmobInterstitial();
    }
    public void Showvungledefault()
    {
        AdsManager.Instance.VungleDefault();
    }
    public void ShowvungleIntertital()
    {
        AdsManager.Instance.VungleIntertital();
    }
    public void ShowvungleVunglerewarded()
    {
        AdsManager.Instance.Vunglerewarded();
    }
    public void LoadvungleVunglerewarded()
    {
        AdsManager.Instance.LoadVungleRewarded();
    }
    public void LoadvungleIntertital()
    {
        AdsManager.Instance.LoadVungleIntertital();
    }
    public void Loadvungledefault()
    {
        AdsManager.Instance.LoadVungleDefault();
    }
    void ShowNextLevel ()
	{
        Application.LoadLevel(Application.loadedLevel + 1);
    }
    public void ShowAdmobRewardBasedVideo()
    {
        AdsManager.Instance.ShowAdmobRewardBasedVideo();
    }

    /// <summary>
    /// Build index 0 is the first scene in the build list.
    /// </summary>
    public void Splash()
    {
        SceneManager.LoadScene(0);
    }

    public void ShowAdmobNativeExpressAdViewAtAtBottomLeft ()
	{
        AdsManager.Instance.ShowAdmobNativeExpressAdViewAtBottomLeft();
	}
    public void ShowUnity()
    {
        AdsManager.Instance.ShowUnityAds();
    }
    /// <summary>
    /// Passes AdsTypeAndDefaultSetting.levelcomplete to the shared pause/complete/quit ad call;
    /// ShowLevelfail passes levelFailed to the same call instead.
    /// </summary>
    public void ShowLevelPause()
    {
        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
    }
    public void ShowLevelfail()
    {
        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelFailed);
    }
    public void ShowUnityRewardedVideo()
    {
        AdsManager.Instance.ShowUnityAndApplovinRewardedVideo();
    }
    public void ShowHeyzapAds()
    {
        AdsManager.Instance.ShowHeyzapAds();
    }
    public void ShowFacebookInterstitial()
    {
        AdsManager.Instance.ShowFacebookInterstitial();
    }
    public void ShowFacebookBanner()
    {
        AdsManager.Instance.ShowFacebookBanner();
    }
    public void HideFacebookBanner()
    {
        AdsManager.Instance.HideFacebookBanner();
    }
}
