/*
 * Grows a building through staged prefabs, swapping the current model every stage_time seconds
 * once StartBuild is called. After the last stage, it spawns the window lights, matches them to
 * the current day or night, and removes this component. With three prefabs, stage 0 appears at
 * once, stage 1 after one interval, stage 2 after two, and the lights after three.
 */
using System.Collections.Generic;
using UnityEngine;

public class GrawBuild : MonoBehaviour
{
    public GameObject place;
    public LightsInWindows lights_Prefab;
    public Vector3 if_need_translate;
    public float stage_time;
    private float timer;
    private int stage;
    private bool need_graw;
    public List<GameObject> stadies_prefabs = new List<GameObject>();

    public void StartBuild()
    {
        need_graw = true;
        // Calling ChangeStage directly shows the first stage immediately, rather than after one
        // full interval.
        timer = stage_time;
        ChangeStage();
    }

    private void UpdateTimers()
    {
        // Stage timer
        timer -= Time.deltaTime;
        if (timer <= 0)
        {
            ChangeStage();
            timer = stage_time;
        }
    }

    private void ChangeStage()
    {
        if (stage < stadies_prefabs.Count)
        {
            // The previous model is destroyed before its replacement is parented under this
            // object.
            Destroy(place.gameObject);
            place = Instantiate(stadies_prefabs[stage], transform.position + if_need_translate, Quaternion.identity, transform);
            stage++;
        }
        else
        {
            // Instantiating runs the lights' Awake, which adds them to the controller's list, so
            // later day and night flips reach them.
            LightsInWindows lights = Instantiate(lights_Prefab, transform.position + if_need_translate, Quaternion.identity, transform);
            // Toggled by day only, as the prefab's windows are lit.
            if (!FindObjectOfType<FlashLightController>().night)
            {
                lights.LightOnOrOff();
            }
            // Destroys only this component, so the spawned model and lights stay in the scene.
            Destroy(this);
        }
    }

    private void Update()
    {
        if (need_graw)
        {
            UpdateTimers();
        }
    }
}
