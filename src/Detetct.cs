/*
 * While the player stays in this trigger, parents this object to the player's transform so it
 * follows the car, and five seconds later enables its PanelRotation component. Leaving the trigger
 * unparents it. The player is found by tag, so it must be active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Detetct : MonoBehaviour
{
    public GameObject player;

    // Use this for initialization
    void Start()
    {




    }

    // Update is called once per frame
    void Update()
    { 



    }

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            player = GameObject.FindWithTag("Player");
            transform.parent = player.transform;
            StartCoroutine("Wait");

        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(5f);
        GetComponent<PanelRotation>().enabled = true;
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            transform.parent = null;

        }
        Destroy(transform.Find("Player"));
    }
}
