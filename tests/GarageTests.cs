/*
 * Drives the garage through typed commands: browsing wraps round the cars, each locked car shows
 * its price and disables Drive, buying takes coins or reports low cash, paint is saved and carried
 * into gameplay, and levels unlock by levelNum before the chosen one loads after three seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests : Game
{
    [Fact]
    public void BrowsingWrapsAndShowsPriceAndLock()
    {
        // Car 2 is owned and car 1 is not, so Next from car 0 shows a locked car priced at 2000.
        PlayerPrefs.SetInt("isBIKE2Purchased", 1);
        Run("Play", "Next");
        Assert.True(Shown("Car1"));
        Assert.False(Shown("Car0"));
        Assert.Equal("2000", Get<Text>("Price").text);
        Assert.True(Shown("Lock") && Shown("Buy"));
        Assert.False(Get<Button>("Drive").interactable);

        Run("Next");
        Assert.False(Shown("Lock") || Shown("Buy") || Shown("Price"));
        Assert.True(Get<Button>("Drive").interactable);

        // Next past the last car wraps to car 0, and Previous from car 0 wraps to car 2.
        Run("Next");
        Assert.True(Shown("Car0"));
        Run("Previous");
        Assert.True(Shown("Car2"));
        Assert.False(Shown("Car0") || Shown("Car1"));
    }

    [Fact]
    public void BuyingWithEnoughCoinsSavesThePurchaseAndTakesThePrice()
    {
        PlayerPrefs.SetInt("TotalCoins", 2500);
        // Begin reloads the menu so that the 2500 coins are read in.
        Program.Begin();
        Run("Play", "Next", "Buy");
        Assert.True(Shown("BuyPopUp"));
        Run("Yes");
        Assert.Equal(1, PlayerPrefs.GetInt("isBIKE1Purchased"));
        // The balance is 2500 less the price of 2000.
        Assert.Equal(500, PlayerPrefs.GetInt("TotalCoins"));
        Assert.True(Get<Button>("Drive").interactable);
        Assert.False(Shown("BuyPopUp") || Shown("Buy") || Shown("Lock"));

        // The balance stays saved when the menu is loaded again; the garage keeps car 1.
        Program.Begin();
        // Car 2 costs more than the 500 left, so a low-cash notice replaces the buy prompt and
        // nothing is bought.
        Run("Play", "Next", "Buy");
        Assert.True(Shown("LowCash"));
        Assert.False(Shown("BuyPopUp"));
        Assert.Equal(0, PlayerPrefs.GetInt("isBIKE2Purchased"));
        Run("Ok");
        Assert.False(Shown("LowCash"));
    }

    [Fact]
    public void PaintIsSavedAndAppliedInGameplay()
    {
        Run("Play", "Blue");
        // Blue is saved as colour 4 and painted onto the body of the garage car.
        Assert.Equal(4, PlayerPrefs.GetInt("CarColor"));
        Assert.Equal(Color.blue, Program.Find("Car0").transform.Find("Body").GetComponent<Renderer>().material.color);
        Run("Drive", "Level1", "wait 3.1");
        Assert.Equal(Color.blue, Program.Find("Jeep0").transform.Find("Body").GetComponent<Renderer>().material.color);
    }

    [Fact]
    public void LevelsUnlockByLevelNumAndTheChosenOneLoadsAfterThreeSeconds()
    {
        PlayerPrefs.SetInt("levelNum", 3);
        Run("Play", "Drive");
        // A levelNum of 3 unlocks the Level3 button, while a press on Level4 only prints that it
        // is locked.
        Assert.True(Get<Button>("Level3").interactable);
        Assert.False(Program.Find("Level3").transform.Find("Lock").gameObject.activeSelf);
        Assert.Contains("Level4 is locked", Run("Level4"));

        string printed = Run("Level3", "wait 2.9");
        // The saved level counts from zero, so Level3 stores 2.
        Assert.Equal(2, PlayerPrefs.GetInt("level"));
        Assert.True(Shown("Loading"));
        Assert.DoesNotContain("AdMob banner hidden", printed);
        // The banner hides only once the three-second load ends, after which the Level3 button is
        // gone and the level of that name is loaded.
        Assert.Contains("AdMob banner hidden", Run("wait 0.2"));
        Assert.True(Shown("Level3") && Shown("Jeep0"));
        Assert.Null(Get<Button>("Level3"));
    }
}
