/*
 * Runs once when the scene starts: unless the player has turned ads off, it copies the
 * inspector-set ad IDs into AdsManager and the two native ad classes, starts loading and showing
 * ads, and then moves to the next scene after a delay. Start schedules ShowGameLoading and
 * ShowNextLevel by name with Invoke, so both run later on scaled time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AdInitialization : MonoBehaviour
{
    
    [SerializeField]
    string AdmobBannerIdTop;
    [SerializeField]
    string AdmobBannerIdBottom;
    [SerializeField]
    string AdmobBannerIdLeft;
    [SerializeField]
    string AdmobBannerIdRight;
    [SerializeField]
    string AdmobInterstitialId;
    [SerializeField]
    string AdmobNativeExpressIdAtBottomLeft;
    [SerializeField]
    string AdmobNativeExpressIdAtBottomRight;
    [SerializeField]
    string AdmobrewardBasedVideoId;
    [SerializeField]
    string UnityId;
    [SerializeField]
    string HeyzapId;
    [SerializeField]
    string FacebookBannerId;
    [SerializeField]
    string FacebookInterstitialId;
    [SerializeField]
    string FacebookNativeIdLeft;
    [SerializeField]
    string FacebookNativeIdRight;
    [SerializeField]
    float loadingtime = 6f;

    /// <summary>
    /// Invoke delays run on scaled time. Resetting timeScale to 1 here stops the scheduled scene
    /// change from stalling if an earlier scene left the game paused at 0.
    /// </summary>
    void Awake ()
    {
        Time.timeScale = 1;
    }

    void Start ()
	{
        // GetInt returns 0 for a missing key, so a fresh install gets ads; any nonzero Removeads
        // value takes the else branch.
        if (PlayerPrefs.GetInt("Removeads") == 0)
        {
            // Each ID is trimmed and stored before any load, show or init call below runs.
            AdsManager.AdmobBannerIdTop = AdmobBannerIdTop.Trim();
            AdsManager.AdmobBannerIdLeft = AdmobBannerIdLeft.Trim();
            AdsManager.AdmobBannerIdRight = AdmobBannerIdRight.Trim();
            AdsManager.AdmobBannerIdBottom = AdmobBannerIdBottom.Trim();
            AdsManager.AdmobInterstitialId = AdmobInterstitialId.Trim();
            AdsManager.AdmobNativeExpressIdAtBottomLeft = AdmobNativeExpressIdAtBottomLeft.Trim();
            AdsManager.AdmobNativeExpressIdAtBottomRight = AdmobNativeExpressIdAtBottomRight.Trim();
            AdsManager.AdmobrewardBasedVideoId = AdmobrewardBasedVideoId.Trim();

            AdsManager.FacebookInterstitialId = FacebookInterstitialId.Trim();
            AdsManager.FacebookBannerId = FacebookBannerId.Trim();

            NativeAdTest_Left.FacebookNativeIdLeft =FacebookNativeIdLeft.Trim();
            NativeAdTest_Right.FacebookNativeIdRight = FacebookNativeIdRight.Trim();

            AdsManager.Instance.LoadAdmobInterstitial();
            AdsManager.Instance.LoadAdmobRewardBasedVideo();
            AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
            AdsManager.Instance.ShowAdmobSmallBannerTopRight();
            AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
            AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();

            AdsManager.Instance.InitUnityadd(UnityId.Trim());
            AdsManager.Instance.InitHeyzapAds(HeyzapId.Trim());

            AdsManager.Instance.LoadVungleDefault();
            AdsManager.Instance.LoadFacebookInterstitial();

            // With the default loadingtime of 6, the loading ad is called at 4 seconds and the
            // scene change follows at 6.
            Invoke("ShowGameLoading", loadingtime-2);
        }
        else
        {
            // Without ads the wait drops to 2 seconds and no loading ad is scheduled.
            loadingtime = 2f;
        }


            Invoke("ShowNextLevel",loadingtime);
        AdsTypeAndDefaultSetting.ClassDefaultSetting();
		
	}

	void ShowBanner ()
	{
		
	}

	
	/// <summary>
	/// Loads the scene after the current one in build order, so index 0 goes to 1. It is called by
	/// name through Invoke, so renaming it breaks the delayed call.
	/// </summary>
	void ShowNextLevel ()
	{
        SceneManager.LoadScene(( SceneManager.GetActiveScene().buildIndex + 1));
		

	}
    void ShowGameLoading()
    {
       AdsManager.Instance.ShowGameLoadingAds();

    }
    }
