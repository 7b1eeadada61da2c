/*
 * After an initial one-second wait, tilts the sun 0.2 degrees about x every 0.1 seconds, about two
 * degrees per second.
 */
using UnityEngine;

public class SunControll : MonoBehaviour
{
    private float timer = 1;

    private void UpdateTimer()
    {
        timer -= Time.deltaTime;
        if (timer <= 0)
        {
            transform.Rotate(-0.2f, 0, 0);
            // Resetting instead of adding means at most one step per frame, so long frames slow
            // the sun.
            timer = 0.1f;
        }
    }

    private void Update()
    {
        UpdateTimer();
    }
}
