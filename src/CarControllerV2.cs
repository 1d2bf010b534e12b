using UnityEngine;

public class CarControllerV2 : MonoBehaviour
{
    /// <summary>
    /// Set by the options page of menu: true steers with the on-screen wheel, false with the arrows.
    /// </summary>
    public static bool steeringWheelControl;
}
