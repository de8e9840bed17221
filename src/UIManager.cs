/*
 * Connects UI actions to the shared SessionManager for banners, full-screen ads before scene
 * loads, and a store page. It also turns two Escape presses within three seconds into a process
 * exit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Diagnostics;
using UnityEngine.Advertisements;

public class UIManager : MonoBehaviour
{
    bool clickedBefore;
    void Start()
    {

    }

    public void ShowFullScrennAd()
    {
        SessionManager.Instance.ShowFullScreenAD();
    }
    public void ShowBAnner()
    {
        SessionManager.Instance.ShowBanner();
    }
    public void HideBanner()
    {
        SessionManager.Instance.RemoveBanner();
    }
    void SchFun()
    {
    }


    void Update()
    {
        // clickedBefore blocks a second timer while one is running; the second press is detected
        // inside the coroutine.
        if (Input.GetKeyDown(KeyCode.Escape) && !clickedBefore)
        {
            UnityEngine.Debug.Log("Back Button pressed for the first time");
            clickedBefore = true;
            StartCoroutine(quitingTimer());

        }
    }

    IEnumerator quitingTimer()
    {
        // Waiting one frame first keeps the press that started the timer from counting as the
        // second press, because GetKeyDown stays true for that whole frame.
        yield return null;

        float counter = 0;
        while (counter < 3.0f)
        {
            counter += Time.deltaTime;

            if (Input.GetKeyDown(KeyCode.Escape))
            {
                UnityEngine.Debug.Log("Back Button pressed for the second time. EXITING.....");
                Quit();
            }

            yield return null;
        }
        UnityEngine.Debug.Log("Timer finished...Back Button was NOT pressed for the second time within: '" + 3.0f + "' seconds");
        // Clearing the flag lets the next Escape press start a new three-second window.
        clickedBefore = false;

    }
    private void Quit()
    {
        Process currentProcess = Process.GetCurrentProcess();
        currentProcess.Kill();
    }
    public void HighScore()
    {

    }
    public void LoadScene(string SceneName)
    {
        // The ad call comes first and does not hold back the load. Each call also advances the
        // alternation counter in SessionManager.
        SessionManager.Instance.ShowFullScreenAD();
        SceneManager.LoadScene(SceneName);
    }


    public void LikeUS()
    {
        Application.OpenURL("market://details?id=" + Application.identifier);

    }

}
