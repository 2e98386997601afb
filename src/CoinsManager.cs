/*
 * Keeps the coin balance in PlayerPrefs under "TotalCoins" and mirrors it in a public field. Each
 * change writes storage and then rereads it. The first instance to run Start becomes Instance.
 */
using UnityEngine;

public class CoinsManager : MonoBehaviour
{
    public int TotalCoins ;
    public static CoinsManager Instance;
    // Start is called before the first frame update
    void Start()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        TotalCoins = PlayerPrefs.GetInt("TotalCoins");
    }

    public void AddCoins(int Amount)
    {
        // Works from the stored value, not the field, so a stored 10 plus Amount 5 gives 15 even
        // before Start loads TotalCoins.
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + Amount);
        TotalCoins = PlayerPrefs.GetInt("TotalCoins");
    }
    public void DeductCoins(int Amount)
    {
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - Amount);
        TotalCoins = PlayerPrefs.GetInt("TotalCoins");
    }
}
