using UnityEngine;

/// <summary>
/// The coin balance, saved under "TotalCoins", the key that level rewards are added to. 500 when
/// nothing is saved.
/// </summary>
public class TotalCoins : MonoBehaviour
{
    public static TotalCoins staticInstance;
    public int totalCoins;

    void Awake()
    {
        staticInstance = this;
        totalCoins = PlayerPrefs.GetInt("TotalCoins", 500);
    }

    public void deductCoins(int coins)
    {
        totalCoins -= coins;
        PlayerPrefs.SetInt("TotalCoins", totalCoins);
    }
}
