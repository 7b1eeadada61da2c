/*
 * Collects every Transform under this object in Awake, including its own, and registers with the
 * controller so day and night changes flip them all.
 */
using System.Collections.Generic;
using UnityEngine;

public class LightsInWindows : MonoBehaviour
{
    public List<Transform> windows = new List<Transform>();

    private void Awake()
    {
        windows.AddRange(GetComponentsInChildren<Transform>());
        FindObjectOfType<FlashLightController>().windows_Lights.Add(this);
    }

    public void LightOnOrOff()
    {
        foreach (Transform window in windows)
        {
            // Each entry's active state is inverted, so the list's mix of lit and unlit windows
            // stays consistent.
            window.gameObject.SetActive(!window.gameObject.activeSelf);
        }
    }
}
