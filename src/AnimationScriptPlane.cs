/*
 * Raises its object at 0.5 units per second for 3.72 seconds, about 1.86 units, then sets the
 * player's Rigidbody to non-kinematic so physics moves the car again. Start launches the timer,
 * and Update moves the object while the static isMoving flag is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AnimationScriptPlane : MonoBehaviour
{
    float Lift;
    public static bool isMoving;
    public GameObject car;
    // Use this for initialization
    void Start()
    {
        Lift = 0.5f;
        isMoving = true;
        StartCoroutine(StopMoving());
        car = GameObject.FindWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        if (isMoving)
        {
            gameObject.transform.Translate(Vector3.up * Lift * Time.deltaTime);
        }
    }

    IEnumerator StopMoving()
    {
        yield return new WaitForSeconds(3.72f);
        isMoving = false;
        car.GetComponent<Rigidbody>().isKinematic = false;
    }
}
