/*
 * Watches the car's collisions for level completion. Touching an object tagged Complete shows the
 * completion panel, slows time to a thousandth, adds a random reward of 700 to 999 coins to
 * TotalCoins and runs levelManager. Start publishes this instance through the static Instance
 * property and clears the win and stop flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class gamePlay : MonoBehaviour
{
    public static int time;
    
    public static gamePlay Instance { get; set; }
    bool stopTime;

    public GameObject LevelCompletPannel, ImageOn;
    public float Waittime = 30f;
    bool ImageFillAmountDecrease;
    public Image Imagefill;

    public Text rewardAmount;
    public static bool iswin;
	// Use this for initialization
	void Start () {

        Instance = this;
        stopTime = false;
        iswin = false;


    }
	
	// Update is called once per frame
	void Update () {
        
		
        if(ImageFillAmountDecrease)
        {
            ImageOn.SetActive(true);
            Imagefill.fillAmount += 1f / Waittime * Time.deltaTime;
            Invoke("levelManager", 6);
        }
	}


	public void OnCollisionEnter (Collision other) {

		if (other.gameObject.tag == "Complete") {
			LevelCompletPannel.SetActive (true);
			Time.timeScale = 0.001f;
            int reward = Random.Range(700, 1000);
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 500) + reward);
            rewardAmount.text = reward.ToString();
            levelManager();
        }

	}

	public void levelManager(){

		int levelNum = PlayerPrefs.GetInt ("levelNum", 1);

		// With levelNum 5 and level 4 the next level unlocks and levelNum becomes 6; at 15 no
		// further level unlocks.
		if (levelNum < 15 && PlayerPrefs.GetInt ("level") + 1 == levelNum) {

			levelNum++;
			PlayerPrefs.SetInt ("levelNum", levelNum);
		}

	}


}
