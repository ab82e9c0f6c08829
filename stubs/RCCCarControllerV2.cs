// Stand-in for the car controller of the Realistic Car Controller asset, which no registry serves:
// only the two steering flags that PauseMenu sets.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool useAccelerometerForSteer;
    public bool steeringWheelControl;
}
