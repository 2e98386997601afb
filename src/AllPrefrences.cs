/*
 * Seeds PlayerPrefs with default integers when Start runs, writing each key only if it is absent
 * so existing saved values stay as they are. IsSoundOn defaults to 1, and CarIndex, ControlIndex,
 * AdsOn, TotalCoins, MaxPlayed and LevelIndex default to 0.
 */
using UnityEngine;

public class AllPrefrences : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (!PlayerPrefs.HasKey("CarIndex"))
        {
            PlayerPrefs.SetInt("CarIndex",0);
        }
        if (!PlayerPrefs.HasKey("ControlIndex"))
        {
            PlayerPrefs.SetInt("ControlIndex",0);
        }
        if (!PlayerPrefs.HasKey("AdsOn"))
        {
            PlayerPrefs.SetInt("AdsOn",0);
        }
        if (!PlayerPrefs.HasKey("IsSoundOn"))
        {
            // IsSoundOn is the one key seeded with 1 rather than 0.
            PlayerPrefs.SetInt("IsSoundOn",1);
        }
        if (!PlayerPrefs.HasKey("TotalCoins"))
        {
            PlayerPrefs.SetInt("TotalCoins",0);
        }
        if (!PlayerPrefs.HasKey("MaxPlayed"))
        {
            PlayerPrefs.SetInt("MaxPlayed",0);
        }
        if (!PlayerPrefs.HasKey("LevelIndex"))
        {
            PlayerPrefs.SetInt("LevelIndex",0);
        }
    }
}
