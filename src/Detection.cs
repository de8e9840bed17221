/*
 * While the player stays in this trigger, waits two seconds and then enables the
 * AnimationScriptPlane on this object to start the lift. Each physics step inside the trigger
 * starts another wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Detection : MonoBehaviour {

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
        GetComponent<AnimationScriptPlane>().enabled = true;
    }
}
