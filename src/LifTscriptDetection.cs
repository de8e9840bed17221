/*
 * While the player stays in this trigger, waits two seconds and then enables the LiftDown
 * component on this object to start the descent. Each physics step inside the trigger starts
 * another wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LifTscriptDetection : MonoBehaviour {

    public GameObject Car;
	// Use this for initialization
	void Start () {
        Car = GameObject.FindWithTag("Player");
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    public void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            StartCoroutine("Wait");

        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2f);
        GetComponent<LiftDown>().enabled = true;
    }
}
