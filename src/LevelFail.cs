using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelFail : MonoBehaviour {
	 public GameObject FailPanel;
    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
		
	}



    /// <summary>
    /// Any object tagged Opponent shows the fail panel and a banner. Time scale is left running.
    /// </summary>
    public void OnCollisionEnter(Collision Coll)
    {
        if (Coll.gameObject.tag == "Opponent")
        {
            FailPanel.SetActive(true);
         
            SessionManager.Instance.ShowBanner();

        }
    }

}
