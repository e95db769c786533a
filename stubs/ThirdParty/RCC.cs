// Stand-in for the car controller asset (RCC), not the asset: its camera and controller are
// components the scripts switch on and off, and its settings hold the two steering options.
using UnityEngine;

public class RCC_Camera : MonoBehaviour { }

public class RCC_CarControllerV3 : MonoBehaviour { }

public class RCC_Settings
{
    static RCC_Settings instance;
    public static RCC_Settings Instance { get { return instance ?? (instance = new RCC_Settings()); } }
    public bool useSteeringWheelForSteering;
    public bool useAccelerometerForSteering;
}
