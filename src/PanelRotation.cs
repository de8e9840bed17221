using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PanelRotation : MonoBehaviour
{

    float Lift;
    public static bool isMoving;
    // Start is called before the first frame update
    void Start()
    {

        Lift = 0.5f;
        // isMoving is static, so every PanelRotation shares one flag, and any instance's Start or
        // timer affects all of them.
        isMoving = true;
        StartCoroutine(StopMoving());

    }
   
   
    
    // Update is called once per frame
    void Update()
    {
        if (isMoving == true)
        {
            // At 10 degrees per second over the 10-second window, the panel turns about 100
            // degrees in total.
            transform.RotateAround(transform.position, Vector3.up, 10f * Time.deltaTime);
            
        }
        
    }

    IEnumerator StopMoving()
    {

        yield return new WaitForSeconds(10f);
        isMoving = false;
    }
}
