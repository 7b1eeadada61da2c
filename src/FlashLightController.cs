/*
 * Flips the night flag and toggles every registered street and window light whenever the sun's x
 * angle crosses a threshold.
 */
using System.Collections.Generic;
using UnityEngine;

public class FlashLightController : MonoBehaviour
{
    public Transform Sun;
    public List<FlashLight> flash_Lights = new List<FlashLight>();
    public List<LightsInWindows> windows_Lights = new List<LightsInWindows>();
    public bool night;

    /// <summary>
    /// Starts between both thresholds, so the first frame counts as a crossing only if the angle is
    /// already below 20 or at most 25.
    /// </summary>
    private float pre_x = 21;
    private void Update()
    {
        // Dusk is a drop to 25 or below from between 25 and 300, e.g. 26 to 24; dawn is a rise
        // from below 20 to between 20 and 300, e.g. 19 to 21.
        if ((Sun.rotation.eulerAngles.x <= 25 && pre_x > 25 && pre_x < 300) ||
            (Sun.rotation.eulerAngles.x >= 20 && pre_x < 20 && Sun.rotation.eulerAngles.x < 300))
        {
            night = !night;
            foreach (FlashLight f in flash_Lights)
            {
                f.LightOnOrOff();
            }
            foreach (LightsInWindows f in windows_Lights)
            {
                f.LightOnOrOff();
            }
        }
        pre_x = Sun.rotation.eulerAngles.x;
    }
}
