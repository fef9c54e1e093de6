/*
 * Stops the device screen from dimming or sleeping once this object awakes.
 */
using UnityEngine;

public class NeverSleep : MonoBehaviour
{
    void Awake()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;    
    }

}
