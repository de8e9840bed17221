// Stand-in for the car controller's camera and settings: the car the camera follows and the two
// steering flags that the control modes set.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
    public Transform playerCar;
}

public class RCC_Settings
{
    public static RCC_Settings instance = new RCC_Settings();
    public bool useAccelerometerForSteering, useSteeringWheelForSteering;
}
