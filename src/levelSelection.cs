/*
 * Unlocks the first levelNum entries of the locks and btn arrays from the saved levelNum, which
 * defaults to 1. Selecting a level stores its id under "level", shows a loading panel for three
 * seconds, then loads the Gameplay scene and removes the banner. Both arrays need at least
 * levelNum entries.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class levelSelection : MonoBehaviour {

	public GameObject[] locks;
	public Button[] btn;
	int levelNum;
    public GameObject loadingPanel;
    // Use this for initialization
    void Start () {
		unlockLevelsNow ();
	}

	void unlockLevelsNow(){
	
		levelNum = PlayerPrefs.GetInt ("levelNum", 1);
		for (int i = 0; i < levelNum; i++) {
	
			if (i < levelNum) {
				locks [i].SetActive (false);
			}

			btn [i].interactable = true;
		}

	}

    public void selectLevel(int id){
		PlayerPrefs.SetInt("level", id);  
       StartCoroutine("loading");
    }
    IEnumerator loading()
    {
        loadingPanel.SetActive(true);
        yield return new WaitForSeconds(3f);
        SceneManager.LoadSceneAsync("Gameplay");
        SessionManager.Instance.RemoveBanner();
    }


}
