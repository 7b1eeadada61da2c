/*
 * Registers with the scene's controller at start, caches its child light, then flips that light
 * once, inverting its initial active state.
 */
using UnityEngine;

public class FlashLight : MonoBehaviour
{
    private Light light;

    private void Start()
    {
        FindObjectOfType<FlashLightController>().flash_Lights.Add(this);
        light = GetComponentInChildren<Light>();
        LightOnOrOff();
    }

    public void LightOnOrOff()
    {
        light.gameObject.SetActive(!light.gameObject.activeSelf);
    }
}
