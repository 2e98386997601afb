// The ad types shown at level pause or complete and at level failed.
public class AdsTypeAndDefaultSetting
{
    public static string levelcomplete;
    public static string levelFailed;

    public static void ClassDefaultSetting()
    {
        levelcomplete = "interstitial";
        levelFailed = "video";
    }
}
