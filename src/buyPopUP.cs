/*
 * Confirms a bike purchase: yes stores a purchased flag for BikeSelection.BIKEIndex in
 * PlayerPrefs, deducts BIKECost coins, unlocks Drive and hides the lock, buy and price objects,
 * then closes the popup; no only closes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class buyPopUP : MonoBehaviour
{
    public Text costText;
    public GameObject lockImage, BuyButton, PriceText;
    public static int BIKECost;
    public Button Drive;
   

    private void OnEnable()
    {
        
    }

   


    public void onYesClick()
    {
        // With index 2, the key is "isBIKE2Purchased".
        PlayerPrefs.SetInt("isBIKE" + BikeSelection.BIKEIndex + "Purchased", 1);
        TotalCoins.staticInstance.deductCoins(BIKECost);
        Drive.interactable = true;
        lockImage.SetActive(false);
        BuyButton.SetActive(false);
        PriceText.SetActive(false);
        gameObject.SetActive(false);
    }
    public void onNoClick()
    {
        
        gameObject.SetActive(false);
    }
    public void setFalse(GameObject other)
    {
        other.SetActive(false);
    }
}
