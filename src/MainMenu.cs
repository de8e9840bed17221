/*
 * Drives the main menu panels: it moves to the garage, shows and answers the quit prompt, and
 * opens external store and social pages. Start restores full volume and normal time, which the
 * gameplay pause changes. If the static isNext flag was set on leaving a level, Start goes
 * straight to the garage and clears the flag, so a later visit opens the menu. Most handlers first
 * play ButtonSound through the AudioSource on this object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    public GameObject menuPanel, GaragePanel, levelPanel, QUitPanel;
    AudioSource audiosource;
    public AudioClip ButtonSound;





    bool Blue, black, Green, Red;

    public static bool isNext = false;
    // Use this for initialization
    void Awake()
    {
    }
    void Start()
    {
        // Needs an AudioSource on the same object; every handler that plays ButtonSound uses it.
        audiosource = GetComponent<AudioSource>();
        AudioListener.volume = 1;
        Time.timeScale = 1;

        // isNext is set by playUI.onNextLevel before this scene loads.
        if (isNext)
        {
            isNext = false;
            audiosource.PlayOneShot(ButtonSound);
            menuPanel.SetActive(false);
            GaragePanel.SetActive(true);

        }
    }
    void Update()
    {





    }
    public void playGame()
    {
        audiosource.PlayOneShot(ButtonSound);
        menuPanel.SetActive(false);
        GaragePanel.SetActive(true);
    }
    public void Skip()
    {
        menuPanel.SetActive(false);
        audiosource.PlayOneShot(ButtonSound);
        GaragePanel.SetActive(true);
    }

    /// <summary>
    /// Returns from the level panel to the garage.
    /// </summary>
    public void GarageBackClick()
    {
        audiosource.PlayOneShot(ButtonSound);
        GaragePanel.SetActive(true);
        levelPanel.SetActive(false);
    }
    public void OnQuit()
    {
        audiosource.PlayOneShot(ButtonSound);
        QUitPanel.SetActive(true);
    }
    public void yes()
    {
        audiosource.PlayOneShot(ButtonSound);
        Application.Quit();

    }
    /// <summary>
    /// Closing the quit prompt also shows the menu panel again.
    /// </summary>
    public void no()
    {
        audiosource.PlayOneShot(ButtonSound);
        QUitPanel.SetActive(false);
        menuPanel.SetActive(true);
    }



    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");

    }

    public void Rate()
    {
        audiosource.PlayOneShot(ButtonSound);
        // The store page is built from Application.identifier, so it always matches this build's
        // own package.
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);

    }
    public void faceBook()
    {
        Application.OpenURL("https://web.facebook.com/examplestudio");
    }
    public void youtube()
    {
        Application.OpenURL("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
    }
    /// <summary>
    /// Game1 through Game10 each open a fixed store page and, unlike most handlers, play no sound.
    /// </summary>
    public void Game1()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game1&hl=en");
    }
    public void Game2()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game2&hl=en");
    }
    public void Game3()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game3&hl=en");
    }
    public void Game4()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game4&hl=en");
    }
    public void Game5()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game5&hl=en");
    }
    public void Game6()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game6&hl=en");
    }
    public void Game7()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game7&hl=en");
    }
    public void Game8()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game8&hl=en");
    }
    public void Game9()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game9&hl=en");
    }
    public void Game10()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game10");
    }
}
