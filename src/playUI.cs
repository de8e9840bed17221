/*
 * Sets up the gameplay scene and handles its in-level buttons. Start activates the car chosen in
 * the garage, points the camera at it, activates the level object for the saved level, applies the
 * saved control scheme and tints the car body from the CarColor preference. The pause, resume,
 * restart, home and next-level handlers change Time.timeScale and AudioListener.volume together,
 * and each scene change first restores both.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class playUI : MonoBehaviour
{
    public GameObject[] levels, Jeep;
    public Material Body;

    public static int BIKEIndex = 0;

    public Material Orignalcolor;
    public Material[] OrignalColors;
    public GameObject buttons, tilt, steering, levelPausePannel, loadingPanel;

    // Use this for initialization
    void Start()
    {
        // Reset here because pausing and finishing a level leave time at 0.001, and the global
        // time scale carries over into a reloaded scene.
        Time.timeScale = 1;

        // The garage's static index picks the car, so Jeep must be ordered like the garage's model
        // array; the camera's playerCar is pointed at the same transform.
        Jeep[BikeSelection.BIKEIndex].SetActive(true);
        GameObject.FindWithTag("camera").GetComponent<RCC_Camera>().playerCar = Jeep[BikeSelection.BIKEIndex].transform;
        // Saved levels 0 to 14 each activate the level object at the same index, matching the
        // unlock cap of 15; any other value activates none.
        switch (PlayerPrefs.GetInt("level"))
        {
            case 0:
                levels[0].SetActive(true);
                break;
            case 1:
                levels[1].SetActive(true);
                break;
            case 2:
                levels[2].SetActive(true);
                break;
            case 3:
                levels[3].SetActive(true);
                break;
            case 4:
                levels[4].SetActive(true);
                break;
            case 5:
                levels[5].SetActive(true);
                break;
            case 6:
                levels[6].SetActive(true);
                break;
            case 7:
                levels[7].SetActive(true);
                break;
            case 8:
                levels[8].SetActive(true);
                break;
            case 9:
                levels[9].SetActive(true);
                break;
            case 10:
                levels[10].SetActive(true);
                break;
            case 11:
                levels[11].SetActive(true);
                break;
            case 12:
                levels[12].SetActive(true);
                break;
            case 13:
                levels[13].SetActive(true);
                break;
            case 14:
                levels[14].SetActive(true);
                break;
            default:
                break;
        }
        // A missing or unknown Controls value falls back to Steering, which also saves 2.
        if (PlayerPrefs.GetInt("Controls") == 1)
        {
            Buttons();
        }
        else if (PlayerPrefs.GetInt("Controls") == 2)
        {
            Steering();
        }
        else if (PlayerPrefs.GetInt("Controls") == 3)
        {
            Tilt();
        }
        else
        {
            Steering();

        }

        /////car colrs/////////////////////////
        Body = GameObject.FindWithTag("CarBody").GetComponent<Renderer>().material;
        // Body is read after the car was activated because FindWithTag finds only active objects.
        // Colors 1 to 4 match the garage; 5 uses the original material color indexed by this
        // class's own static BIKEIndex, not BikeSelection's.
        if (PlayerPrefs.GetInt("CarColor") == 1)
        {

            Body.color = Color.red;
        }
        if (PlayerPrefs.GetInt("CarColor") == 2)
        {
            Body.color = Color.black;
        }
        if (PlayerPrefs.GetInt("CarColor") == 3)
        {

            Body.color = Color.green;
        }
        if (PlayerPrefs.GetInt("CarColor") == 4)
        {

            Body.color = Color.blue;
        }
        if (PlayerPrefs.GetInt("CarColor") == 5)
        {
            Body.color = OrignalColors[BIKEIndex].color;
        }

    }
    public void onPauseClick()
    {
        levelPausePannel.SetActive(true);
        transform.Find("Controller Buttons").gameObject.SetActive(false);
        // Time is slowed to a thousandth rather than stopped, so scaled timers and physics still
        // advance very slowly; the child named Controller Buttons is hidden until resume.
        Time.timeScale = 0.001f;
        AudioListener.volume = 0;
    }

    public void onResumeClick()
    {
        levelPausePannel.SetActive(false);
        transform.Find("Controller Buttons").gameObject.SetActive(true);

        AudioListener.volume = 1;
        Time.timeScale = 1;
    }

    public void onRestartClick()
    {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        SceneManager.LoadScene("Gameplay");
    }

    public void onHomeClick()
    {

        AudioListener.volume = 1;
        Time.timeScale = 1;
        SceneManager.LoadScene("Mainmenu");

    }

    public void onNextLevel()
    {
        // Makes the main menu open directly in the garage.
        MainMenu.isNext = true;
        Time.timeScale = 1;
        AudioListener.volume = 1;
        SceneManager.LoadScene("Mainmenu");

    }
    IEnumerator loading()
    {
        loadingPanel.SetActive(true);
        yield return new WaitForSeconds(4f);
        SceneManager.LoadSceneAsync("Mainmenu");
    }
    /// <summary>
    /// Each control method sets both steering flags on RCC_Settings.instance, saves its number
    /// under Controls, closes the pause panel and resumes time. It then leaves one of the three
    /// objects active: Buttons shows steering, Steering shows tilt and Tilt shows buttons.
    /// </summary>
    public void Buttons()
    {
        RCC_Settings.instance.useAccelerometerForSteering = false;
        RCC_Settings.instance.useSteeringWheelForSteering = false;

        Time.timeScale = 1;
        PlayerPrefs.SetInt("Controls", 1);
        buttons.SetActive(false);
        tilt.SetActive(false);
        steering.SetActive(true);
        levelPausePannel.SetActive(false);
    }
    public void Steering()
    {
        RCC_Settings.instance.useAccelerometerForSteering = false;
        RCC_Settings.instance.useSteeringWheelForSteering = true;
        Time.timeScale = 1;
        PlayerPrefs.SetInt("Controls", 2);
        steering.SetActive(false);
        buttons.SetActive(false);
        tilt.SetActive(true);
        levelPausePannel.SetActive(false);
    }
    public void Tilt()
    {
        RCC_Settings.instance.useAccelerometerForSteering = true;
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        Time.timeScale = 1;
        PlayerPrefs.SetInt("Controls", 3);
        tilt.SetActive(false);
        steering.SetActive(false);
        buttons.SetActive(true);
        levelPausePannel.SetActive(false);

    }
}
