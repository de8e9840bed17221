/*
 * Hides the two container objects when it starts, then lowers its object at 0.5 units per second
 * for 3.7 seconds, about 1.85 units. After that it sets the player's Rigidbody to non-kinematic so
 * physics drives the car again. Its static isMoving is separate from the flag in
 * AnimationScriptPlane.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class LiftDown : MonoBehaviour
{
    float Lift;
    public static bool isMoving;
    public GameObject car,CONTAINER,container1;

    // Use this for initialization
    void Start()
    {
        Lift = 0.5f;
        isMoving = true;
        StartCoroutine(StopMoving());
        car = GameObject.FindWithTag("Player");
        CONTAINER.SetActive(false);
        container1.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (isMoving)
        {
            gameObject.transform.Translate(Vector3.down * Lift * Time.deltaTime);
        }
    }

    IEnumerator StopMoving()
    {
        yield return new WaitForSeconds(3.7f);
        isMoving = false;
        car.GetComponent<Rigidbody>().isKinematic = false;
    }
}
