/*
 * Waits until objects tagged Wheel1 and Wheel2 are both inside this trigger, then shows and fills
 * a progress image and schedules SuccessFunction four seconds later. If either wheel leaves first,
 * the fill is reset and the call is cancelled. On success it shows the panel, nearly freezes time,
 * adds a random reward to TotalCoins and may unlock the next level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSuccess : MonoBehaviour
{
    public GameObject SuccessPanel, Image;
    public float Waittime = 20f;
    public bool ImageFillAmountDecrease;
    public Image Imagefill;

    bool wheel1OnSpot, wheel2OnSpot;

    public Text rewardAmount;
    // Use this for initialization
    void Start()
    {





    }

    // Update is called once per frame
    void Update()
    {
        if (ImageFillAmountDecrease)
        {
            // With Waittime 20 the fill rises by 0.4 per second and is full after 2.5 seconds,
            // before the four-second call.
            Imagefill.fillAmount += 8f / Waittime * Time.deltaTime;
        }
    }

    public void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag == "Wheel1")
        {
            wheel1OnSpot = true;
        }
        else if (coll.gameObject.tag == "Wheel2")
        {
            wheel2OnSpot = true;
        }
        // The !ImageFillAmountDecrease check stops a repeated enter from scheduling a second call.
        if (wheel1OnSpot && wheel2OnSpot && !ImageFillAmountDecrease)
        {
            Image.SetActive(true);
            ImageFillAmountDecrease = true;
            Invoke("SuccessFunction", 4);

        }


    }

    public void OnTriggerExit(Collider coll)
    {
        if (coll.gameObject.tag == "Wheel1")
        {
            wheel1OnSpot = false;
        }
        else if (coll.gameObject.tag == "Wheel2")
        {
            wheel2OnSpot = false;
        }
        if (!wheel1OnSpot || !wheel2OnSpot)
        {
            Image.SetActive(false);
            ImageFillAmountDecrease = false;
            Imagefill.fillAmount = 0;
            CancelInvoke("SuccessFunction");
        }


    }


    public void SuccessFunction()

    {
        SuccessPanel.SetActive(true);
        Time.timeScale = 0.001f;
        // The integer overload excludes the upper bound, so the reward is 700 to 999; with no
        // saved total, the count starts from 500.
        int reward = Random.Range(700, 1000);
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 500) + reward);
        rewardAmount.text = reward.ToString();
        levelManager();

    }
    public void levelManager()
    {

        int levelNum = PlayerPrefs.GetInt("levelNum", 1);

        // Unlocks only when the played level is the newest unlocked one: with levelNum 3 and level
        // 2, levelNum becomes 4. It never goes past 15.
        if (levelNum < 15 && PlayerPrefs.GetInt("level") + 1 == levelNum)
        {

            levelNum++;
            PlayerPrefs.SetInt("levelNum", levelNum);
        }
        Image.SetActive(false);

    }

}
