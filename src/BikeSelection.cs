/*
 * Lets the garage screen cycle through an array of vehicle models, show one at a time and reflect
 * each model's locked or bought state from PlayerPrefs keys of the form isBIKE<n>Purchased.
 * showBike, showNextBIKE and showPreviousBIKE change the static BIKEIndex and then call
 * showBIKEINFO, which sets the buy button, lock image, price and play button. purchaseBIKEs
 * compares the coin total with the price and opens either the buy popup or the low-cash panel.
 * Colors saves a color choice under CarColor and tints the current body material.
 */
using UnityEngine;
using UnityEngine.UI;
public class BikeSelection : MonoBehaviour
{
    public GameObject[] bikeMeshObjs;
    /// <summary>
    /// Static, so the chosen index outlives this scene; playUI reads it to activate the matching
    /// car.
    /// </summary>
    public static int BIKEIndex = 0;
    public Text bikePriceText;
    public Text buttonText;
    public Material Body;
    public Material Orignalcolor;
    public Material[] OrignalColors;
    bool Blue, black, Green, Red;

    public GameObject buyButton, lockImage, priceText;
    public GameObject Car31, car40, CAR34;
    public Button playButton;

    public GameObject NextPanel;

    public GameObject buyPopUp, lowCash, GiftPanel;

    int caseNo;

    void Start()
    {

        Body = GameObject.FindWithTag("CarBody").GetComponent<Renderer>().material;
        CAR34.GetComponent<Animator>().enabled = true;

    }


    void Update()
    {
        // Re-fetched every frame because the active model changes with selection and FindWithTag
        // finds only active objects, so Body follows the visible car's material.
        Body = GameObject.FindWithTag("CarBody").GetComponent<Renderer>().material;

    }

    public void showBike(int BikeNumber)
    {

        BIKEIndex = BikeNumber;

        // Only indexes past the end wrap; with three models, 5 becomes 0.
        if (BIKEIndex > bikeMeshObjs.Length - 1)
        {
            BIKEIndex = 0;
        }

        // Every model is hidden first, so exactly one is active after the next line.
        for (int i = 0; i <= bikeMeshObjs.Length - 1; i++)
        {
            bikeMeshObjs[i].SetActive(false);
        }

        bikeMeshObjs[BIKEIndex].SetActive(true);


        showBIKEINFO();
    }

    public void showNextBIKE()
    {

        BIKEIndex++;

        // Wraps forward: with three models, index 2 becomes 3 and then 0.
        if (BIKEIndex > bikeMeshObjs.Length - 1)
        {
            BIKEIndex = 0;
        }

        for (int i = 0; i <= bikeMeshObjs.Length - 1; i++)
        {
            bikeMeshObjs[i].SetActive(false);
        }
        bikeMeshObjs[BIKEIndex].SetActive(true);
        Car31.GetComponent<Animator>().enabled = true;
        car40.GetComponent<Animator>().enabled = true;
        CAR34.GetComponent<Animator>().enabled = true;
        showBIKEINFO();

    }
    public void showPreviousBIKE()
    {

        BIKEIndex--;

        // Wraps backward: from 0 the index becomes -1 and then the last model.
        if (BIKEIndex < 0)
        {
            BIKEIndex = bikeMeshObjs.Length - 1;
        }
        for (int i = 0; i <= bikeMeshObjs.Length - 1; i++)
        {
            bikeMeshObjs[i].SetActive(false);
        }
        bikeMeshObjs[BIKEIndex].SetActive(true);
        showBIKEINFO();
    }

    void showBIKEINFO()
    {

        // Index 0 is always playable. Indexes 1 and 2 show prices of 2000 and 4000 and unlock once
        // their purchase flag is 1. Any other index leaves the UI as it was.
        switch (BIKEIndex)
        {
            case 0:
                playButton.interactable = true;
                buyButton.SetActive(false);
                lockImage.SetActive(false);
                priceText.SetActive(false);
                break;
            case 1:
                bikePriceText.text = "2000";
                if (PlayerPrefs.GetInt("isBIKE1Purchased", 0) == 1)
                {
                    playButton.interactable = true;
                    buyButton.SetActive(false);
                    lockImage.SetActive(false);
                    priceText.SetActive(false);
                }
                else
                {
                    buyButton.SetActive(true);
                    lockImage.SetActive(true);
                    priceText.SetActive(true);
                    playButton.interactable = false;
                }
                break;

            case 2:
                bikePriceText.text = "4000";
                if (PlayerPrefs.GetInt("isBIKE2Purchased", 0) == 1)
                {
                    playButton.interactable = true;
                    buyButton.SetActive(false);
                    lockImage.SetActive(false);
                    priceText.SetActive(false);
                }
                else
                {
                    buyButton.SetActive(true);
                    lockImage.SetActive(true);
                    priceText.SetActive(true);
                    playButton.interactable = false;
                }
                break;


        }

    }

    void OnEnable()
    {
        // OnEnable runs each time this panel becomes active; for index 0 the UI is left unchanged.
        if (BIKEIndex == 0)
        {
            return;
        }
        // The key is built from the index, so index 2 reads isBIKE2Purchased, the same key that
        // showBIKEINFO uses.
        if (PlayerPrefs.GetInt("isBIKE" + BIKEIndex + "Purchased", 0) == 1)
        {
            playButton.interactable = true;
            buyButton.SetActive(false);
            lockImage.SetActive(false);
            priceText.SetActive(false);
        }
        else
        {
            buyButton.SetActive(true);
            lockImage.SetActive(true);
            priceText.SetActive(true);
            playButton.interactable = false;
        }


    }



    public void purchaseBIKEs()
    {
        switch (BIKEIndex)
        {
            case 1:
                // The coin total is only compared here and not reduced. The price is stored in
                // buyPopUP.BIKECost before the popup opens.
                if (TotalCoins.staticInstance.totalCoins >= 2000)
                {

                    buyPopUP.BIKECost = 2000;
                    buyPopUp.SetActive(true);
                }
                else
                {
                    lowCash.SetActive(true);
                }
                break;
            case 2:
                if (TotalCoins.staticInstance.totalCoins >= 4000)
                {

                    buyPopUP.BIKECost = 4000;
                    buyPopUp.SetActive(true);
                }
                else
                {
                    lowCash.SetActive(true);
                }
                break;
            case 3:
                if (TotalCoins.staticInstance.totalCoins >= 10000)
                {

                    buyPopUP.BIKECost = 10000;
                    
                }
                else
                {
                   


                }
                break;
            case 4:
                if (TotalCoins.staticInstance.totalCoins >= 15000)
                {
                    buyPopUP.BIKECost = 15000;

                }
                else
                {
                  

                }
                break;


        }
       
    }
    public void Colors(int carColor)
    {
        // The choice is saved first so playUI can reapply it in gameplay. Values 1 to 5 map to
        // red, black, green, blue and white here, while playUI uses the car's original color for
        // 5. Values outside 1 to 5 are saved but change nothing.
        PlayerPrefs.SetInt("CarColor", carColor);
        if (carColor == 1)
        {

            Body.color = Color.red;
        }
        if (carColor == 2)
        {
            Body.color = Color.black;
        }
        if (carColor == 3)
        {

            Body.color = Color.green;
        }
        if (carColor == 4)
        {

            Body.color = Color.blue;
        }
        if (carColor == 5)
        {
            Body.color = Color.white;
        }

    }
    public void NextPanelClick()
    {
        // Swaps this panel for NextPanel; ModeBack reverses the swap.
        this.gameObject.SetActive(false);
        NextPanel.SetActive(true);
    }

    public void ModeBack()
    {

        this.gameObject.SetActive(true);
        NextPanel.SetActive(false);
    }
    public void gift()
    {

    }
    public void setFalse(GameObject other)
    {

        other.SetActive(false);
    }

}
